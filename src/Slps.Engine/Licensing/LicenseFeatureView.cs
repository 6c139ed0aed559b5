/*
 * Presents one feature through IFeature. The feature's name, data and expiration are stored as
 * plain object fields, and ValidUntil is worked out on demand.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    
    public partial class LicenseFeatureView : IFeature, Jalvavel.Agent.Internal.IHideObjectMembers {
        public object name;
        public object data;
        public object expirationDate;
        public Func<DateTime?> validUntilProvider;
        DateTime? IFeature.ExpirationDate {
            get {
                // The unboxing cast succeeds when expirationDate is null or a boxed DateTime, and
                // throws for any other type.
                return (DateTime?)this.expirationDate;
            }
        }
        /// <summary>
        /// A null expirationDate means the feature does not expire, which is reported as
        /// DateTime.MaxValue. Otherwise validUntilProvider is invoked and its Value taken, and that
        /// throws if the provider returns null.
        /// </summary>
        DateTime IFeature.ValidUntil {
            get {
                if (this.expirationDate == null) {
                    return DateTime.MaxValue;
                }
                return this.validUntilProvider.Invoke().Value;
            }
        }
        DateTime? IFeature.EndDate {
            get {
                return ((IFeature)(this)).ExpirationDate;
            }
        }
        
        Type Jalvavel.Agent.Internal.IHideObjectMembers.GetType() {
            return this.GetType();
        }
        
        /// <summary>
        /// Wraps the result of the feature's vlx in a nullable date, so GetDate never returns null.
        /// </summary>
        public sealed class FeatureDateClosure {
            public gO2080_fensadex feature;
            
            public DateTime? GetDate() {
                return new DateTime?(this.feature.vlx());
            }
        }
    }
}
