/*
 * Exposes the advanced license properties through ILicenseAdvanced. Every member reads its value
 * from a delegate supplied to the constructor. Nothing is cached here: each property read invokes
 * its delegate again, so the result is whatever the delegate returns at that moment. The
 * IHideObjectMembers GetType member is implemented explicitly and forwards to the ordinary
 * GetType.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    using System.Collections.Generic;
    
    public class LicenseAdvancedView : ILicenseAdvanced, Jalvavel.Agent.Internal.IHideObjectMembers {
        private readonly Func<int?> concurrentUsageLimit;
        private readonly Func<int?> totalUsageLimit;
        private readonly Func<bool> isVirtualMachineAllowed;
        private readonly Func<bool> isServerOSDenied;
        private readonly Func<int> revisionNumber;
        private readonly Func<IDictionary<string, IFeature>> allFeatures;
        private readonly Func<DateTime?> expirationDate;
        private readonly Func<bool> isSubscription;
        private readonly Func<ILicensePeriod> period;
        ILicensePeriod ILicenseAdvanced.Period {
            get {
                return this.period.Invoke();
            }
        }
        
        /// <summary>
        /// The parameter order differs from the field order, and callers pass the delegates by
        /// position. Swapping the two int? limits or any of the three bool delegates would
        /// therefore exchange their values without a compile error. No delegate is checked for
        /// null, so a null one fails only when its property is read.
        /// </summary>
        public LicenseAdvancedView(Func<int?> concurrentUsageLimit, Func<int?> totalUsageLimit, Func<bool> isVirtualMachineAllowed, Func<ILicensePeriod> period, Func<IDictionary<string, IFeature>> allFeatures, Func<DateTime?> expirationDate, Func<bool> isSubscription, Func<bool> isServerOSDenied, Func<int> revisionNumber) {
            this.period = period;
            this.allFeatures = allFeatures;
            this.isVirtualMachineAllowed = isVirtualMachineAllowed;
            this.isServerOSDenied = isServerOSDenied;
            this.concurrentUsageLimit = concurrentUsageLimit;
            this.totalUsageLimit = totalUsageLimit;
            this.expirationDate = expirationDate;
            this.isSubscription = isSubscription;
            this.revisionNumber = revisionNumber;
        }
        int? ILicenseAdvanced.ConcurrentUsageLimit {
            get {
                return this.concurrentUsageLimit.Invoke();
            }
        }
        int? ILicenseAdvanced.TotalUsageLimit {
            get {
                return this.totalUsageLimit.Invoke();
            }
        }
        bool ILicenseAdvanced.IsVirtualMachineAllowed {
            get {
                return this.isVirtualMachineAllowed.Invoke();
            }
        }
        bool ILicenseAdvanced.IsServerOSDenied {
            get {
                return this.isServerOSDenied.Invoke();
            }
        }
        int ILicenseAdvanced.RevisionNumber {
            get {
                return this.revisionNumber.Invoke();
            }
        }
        /// <summary>
        /// AllFeatures is a method rather than a property, but it also just invokes its delegate.
        /// When LicenseView builds this view, that delegate reads a Lazy value, so the dictionary
        /// is created once and then shared.
        /// </summary>
        IDictionary<string, IFeature> ILicenseAdvanced.AllFeatures() {
            return this.allFeatures.Invoke();
        }
        DateTime? ILicenseAdvanced.ExpirationDate {
            get {
                return this.expirationDate.Invoke();
            }
        }
        bool ILicenseAdvanced.IsSubscription {
            get {
                return this.isSubscription.Invoke();
            }
        }
        
        Type Jalvavel.Agent.Internal.IHideObjectMembers.GetType() {
            return this.GetType();
        }
    }
}
