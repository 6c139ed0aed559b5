/*
 * Reports a license's start and end dates. Each read invokes the license data delegate again
 * rather than keeping a snapshot.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    using Jalvavel.Agent.Internal;
    
    internal class LicensePeriodView : ILicensePeriod, Jalvavel.Agent.Internal.IHideObjectMembers {
        private readonly Func<gQ2080_fensadex> licenseData;
        
        public LicensePeriodView(Func<gQ2080_fensadex> licenseData) {
            this.licenseData = licenseData;
        }
        DateTime ILicensePeriod.StartDate {
            get {
                // SpecifyKind replaces only the Kind with Local and leaves the ticks unchanged, so
                // no time zone conversion takes place.
                return global::System.DateTime.SpecifyKind(this.licenseData.Invoke().dkm, global::System.DateTimeKind.Local);
            }
        }
        DateTime? ILicensePeriod.EndDate {
            get {
                DateTime endDate = this.licenseData.Invoke().dkl.lbq;
                // A date that IsNull recognises as empty means the license has no end date, so
                // null is returned. LicenseView.GetExpirationDate applies the same rule.
                if (endDate.IsNull()) {
                    return default(DateTime?);
                }
                return new DateTime?(global::System.DateTime.SpecifyKind(endDate, global::System.DateTimeKind.Local));
            }
        }
        
        Type Jalvavel.Agent.Internal.IHideObjectMembers.GetType() {
            return this.GetType();
        }
    }
}
