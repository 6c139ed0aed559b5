using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// Grace period license renewal information.
    /// </summary>
    public interface ILicenseRenewal
    {
        int RevisionNumber { get; }

        TimeSpan? GracePeriod { get; }
    }
}
