using System;
using System.Collections.Generic;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// Advanced properties of a license.
    /// </summary>
    public interface ILicenseAdvanced
    {
        ILicensePeriod Period { get; }

        int? ConcurrentUsageLimit { get; }

        int? TotalUsageLimit { get; }

        bool IsVirtualMachineAllowed { get; }

        bool IsServerOSDenied { get; }

        int RevisionNumber { get; }

        IDictionary<string, IFeature> AllFeatures();

        DateTime? ExpirationDate { get; }

        bool IsSubscription { get; }
    }
}
