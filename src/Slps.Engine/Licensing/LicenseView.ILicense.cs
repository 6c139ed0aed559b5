namespace Jalvavel.Agent.Licensing {
    using System;
    using System.Collections.Generic;
    
    public partial class LicenseView {
        string ILicense.ActivationKey {
            get {
                return this.activationKey;
            }
        }
        bool ILicense.IsEvaluation {
            get {
                return this.isEvaluation.Invoke();
            }
        }
        
        public static LicenseView FromLicenseData(gQ2080_fensadex licenseData) {
            LicenseDataHolder holder = new LicenseDataHolder();
            holder.licenseData = licenseData;
            LicenseDataClosure closure = new LicenseDataClosure();
            closure.licenseData = new Func<gQ2080_fensadex>(holder.GetLicenseData);
            closure.attributes = new Lazy<Dictionary<string, string>>(closure.BuildAttributes);
            closure.features = new Lazy<Dictionary<string, IFeature>>(closure.BuildFeatures);
            closure.advanced = new Lazy<LicenseAdvancedView>(closure.BuildAdvanced);
            LicenseView view = new LicenseView();
            view.activationKey = licenseData.dkz;
            view.customAttributes = new Func<IDictionary<string, string>>(closure.GetAttributes);
            view.isEvaluation = new Func<bool>(closure.IsEvaluation);
            view.issueDate = new Func<DateTime>(closure.GetIssueDate);
            view.revisionNumber = new Func<int>(closure.GetRevisionNumber);
            view.gracePeriod = new Func<TimeSpan?>(closure.GetGracePeriod);
            view.advanced = new Func<ILicenseAdvanced>(closure.GetAdvanced);
            view.validFrom = new Func<DateTime>(closure.GetValidFrom);
            view.validUntil = new Func<DateTime>(closure.GetValidUntil);
            return view;
        }
    }
}
