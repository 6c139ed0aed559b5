using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Reflection;
using Jalvavel.Agent.Internal;

namespace Jalvavel.Agent.Licensing.Internal
{
    /// <summary>
    /// Contains advanced properties for the parent license.
    /// </summary>
    [Obfuscation(Exclude = false, Feature = "stringencryption")]    
    internal class LicenseProperties : ILicenseAdvanced, IHideObjectMembers
    {
        private readonly Func<int?> _concurrentUsageLimit;
        private readonly Func<int?> _totalUsageLimit;
        private readonly Func<bool> _isVirtualMachineAllowed;
        private readonly Func<bool> _isServerOSDenied;
        private readonly Func<int> _revisionNum;
        private readonly Func<IDictionary<string, IFeature>> _licenseFeatures;
        private readonly Func<DateTime?> _expirationDate;
        private readonly Func<bool> _isSubscription;
        private readonly Func<ILicensePeriod> _period;

        ILicensePeriod ILicenseAdvanced.Period => _period();

        /// <summary>
        /// Constructor
        /// </summary>
        public LicenseProperties(Func<int?> concurrentUsageLimit, Func<int?> totalUsageLimit, Func<bool> isVirtualMachineAllowed, Func<ILicensePeriod> period,
                                 Func<IDictionary<string, IFeature>> licenseFeatures, Func<DateTime?> expirationDate,
                                 Func<bool> isSubscription, Func<bool> isServerOSDenied, Func<int> revisionNum)
        {
            _concurrentUsageLimit = concurrentUsageLimit;
            _totalUsageLimit = totalUsageLimit;
            _isVirtualMachineAllowed = isVirtualMachineAllowed;
            _period = period;
            _licenseFeatures = licenseFeatures;
            _expirationDate = expirationDate;
            _isSubscription = isSubscription;
            _isServerOSDenied = isServerOSDenied;
            _revisionNum = revisionNum;
        }


        /// <summary>
        /// If not null the number of times the principal can use the license concurrently.
        /// </summary>
        int? ILicenseAdvanced.ConcurrentUsageLimit => _concurrentUsageLimit();

        /// <summary>
        /// If not null the number of times the principal can use the license.
        /// </summary>
        int? ILicenseAdvanced.TotalUsageLimit => _totalUsageLimit();

        /// <summary>
        /// If not null gets a value indicating whether use on a virtual machine is allowed.
        /// </summary>
        bool ILicenseAdvanced.IsVirtualMachineAllowed => _isVirtualMachineAllowed();

        /// <summary>
        /// Gets whether a windows server operating system is denied or not.
        /// </summary>
        bool ILicenseAdvanced.IsServerOSDenied => _isServerOSDenied();

        /// <summary>
        /// Gets the revision number of the license.
        /// </summary>
        int ILicenseAdvanced.RevisionNumber => _revisionNum();

        /// <summary>
        /// Gets all of the features included with the license.
        /// </summary>
        /// <returns>IDictionary&lt;string, IFeature&gt;</returns>
        IDictionary<string, IFeature> ILicenseAdvanced.AllFeatures()
        {
            return _licenseFeatures();
        }

        /// <summary>
        /// Gets the license's expiration date if the license expires, otherwise <see langword="null"/>.
        /// </summary>
        /// <value>
        /// The <see cref="DateTime"/> value indicating the license's expiration date or <see langword="null"/> if the license does not expire.
        /// </value>
        DateTime? ILicenseAdvanced.ExpirationDate => _expirationDate();

        /// <summary>
        /// Gets a value indicating whether this instance is a subscription.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is subscription; otherwise <c>false</c>.
        /// </value>
        bool ILicenseAdvanced.IsSubscription => _isSubscription();

        Type IHideObjectMembers.GetType() => base.GetType();
    }   
}
