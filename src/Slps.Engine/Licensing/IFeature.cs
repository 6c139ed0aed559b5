using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// A feature that a user is entitled to use as defined in a license.
    /// </summary>
    public interface IFeature
    {
        DateTime? ExpirationDate { get; }

        DateTime ValidUntil { get; }

        DateTime? EndDate { get; }
    }
}
