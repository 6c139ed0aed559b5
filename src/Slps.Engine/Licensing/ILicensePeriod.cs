using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// The period of a license.
    /// </summary>
    public interface ILicensePeriod
    {
        DateTime StartDate { get; }

        DateTime? EndDate { get; }
    }
}
