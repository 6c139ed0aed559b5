namespace Jalvavel.Agent.Licensing {
    using System;
    
    public partial class LicenseFeatureView {
        public static IFeature ais(gO2080_fensadex feature) {
            FeatureDateClosure closure = new FeatureDateClosure();
            closure.feature = feature;
            LicenseFeatureView view = new LicenseFeatureView();
            view.name = feature.spn;
            view.expirationDate = feature.vlx().ToNullableDate();
            view.validUntilProvider = new Func<DateTime?>(closure.GetDate);
            return view;
        }
    }
}
