/*
 * Exposes renewal information, namely the revision number and an optional grace period. Each
 * property read invokes the delegate passed to the constructor, and no value is stored.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    
    public class LicenseRenewalView : ILicenseRenewal, Jalvavel.Agent.Internal.IHideObjectMembers {
        private readonly Func<int> revisionNumber;
        private readonly Func<TimeSpan?> gracePeriod;
        
        /// <summary>
        /// Neither delegate is checked for null, so a null delegate surfaces only when its property
        /// is read.
        /// </summary>
        public LicenseRenewalView(Func<int> revisionNumber, Func<TimeSpan?> gracePeriod) {
            this.revisionNumber = revisionNumber;
            this.gracePeriod = gracePeriod;
        }
        int ILicenseRenewal.RevisionNumber {
            get {
                return this.revisionNumber.Invoke();
            }
        }
        TimeSpan? ILicenseRenewal.GracePeriod {
            get {
                return this.gracePeriod.Invoke();
            }
        }
        
        Type Jalvavel.Agent.Internal.IHideObjectMembers.GetType() {
            return this.GetType();
        }
    }
}
