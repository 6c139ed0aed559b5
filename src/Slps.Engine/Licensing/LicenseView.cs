/*
 * Presents a license through ILicense, and bases equality, hashing and ToString on the activation
 * key. The public delegate fields hold a provider for each license property. LicenseDataClosure
 * supplies those providers: each of its methods invokes the licenseData delegate and reads or
 * converts one field. Attributes, features and the advanced view are built once through Lazy
 * values. CachedSelectors keeps shared selector delegates so the dictionary builders create each
 * one only once.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    using Jalvavel.Agent.Internal;
    using System.Collections.Generic;
    
    public partial class LicenseView : ILicense, Jalvavel.Agent.Internal.IHideObjectMembers {
        public string activationKey;
        public Func<IDictionary<string, string>> customAttributes;
        public Func<bool> isEvaluation;
        public Func<DateTime> issueDate;
        public Func<int> revisionNumber;
        public Func<TimeSpan?> gracePeriod;
        public Func<ILicenseAdvanced> advanced;
        public Func<DateTime> validFrom;
        public Func<DateTime> validUntil;

        /// <summary>
        /// Two views are equal only when they have exactly the same runtime type and their
        /// activation keys compare equal with ==. A subclass instance therefore never equals a base
        /// instance.
        /// </summary>
        public bool EqualsLicense(LicenseView other) {
            return this.IsSameType(other) && ((ILicense)(this)).ActivationKey == ((ILicense)(other)).ActivationKey;
        }
        
        /// <summary>
        /// This stays consistent with Equals because both depend only on the activation key.
        /// </summary>
        public override int GetHashCode() {
            return ((ILicense)(this)).ActivationKey.GetHashCode();
        }
        
        /// <summary>
        /// IsSameType is checked before the cast, so the cast cannot fail. A null argument or an
        /// object of a different type returns false.
        /// </summary>
        public override bool Equals(object obj) {
            return this.IsSameType(obj) && this.EqualsLicense(((LicenseView)(obj)));
        }
        
        private bool IsSameType(object other) {
            return other != null && other.GetType() == this.GetType();
        }
        
        public override string ToString() {
            // InvariantCulture keeps the text identical whatever the regional settings of the
            // machine.
            return global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "License( ActivationKey: {0})", ((ILicense)(this)).ActivationKey);
        }
        
        Type Jalvavel.Agent.Internal.IHideObjectMembers.GetType() {
            return this.GetType();
        }
        
        /// <summary>
        /// The static delegate fields start as null. The ?? assignments in BuildAttributes and
        /// BuildFeatures fill them on first use, and later calls reuse the same delegate objects.
        /// If two threads race, each may create a delegate, but both delegates call the same
        /// instance method.
        /// </summary>
        [Serializable]
        private sealed class CachedSelectors {
            public static Func<gL2080_fensadex, string> keySelector;
            public static Func<gL2080_fensadex, string> valueSelector;
            public static Func<gO2080_fensadex, string> featureKeySelector;
            public static readonly CachedSelectors Instance = new CachedSelectors();
            
            internal string SelectKey(gL2080_fensadex entry) {
                return entry.scn;
            }
            internal string SelectValue(gL2080_fensadex entry) {
                return entry.sco;
            }
            internal string SelectFeatureKey(gO2080_fensadex feature) {
                return feature.spn;
            }
        }

        /// <summary>
        /// Every accessor invokes licenseData again, so only the three Lazy values cache anything.
        /// The attributes, features and advanced fields must be assigned before GetAttributes,
        /// GetFeatures or GetAdvanced is called; otherwise those calls throw
        /// NullReferenceException.
        /// </summary>
        public sealed class LicenseDataClosure {
            public Func<gQ2080_fensadex> licenseData;
            public Lazy<Dictionary<string, string>> attributes;
            public Lazy<Dictionary<string, IFeature>> features;
            public Lazy<LicenseAdvancedView> advanced;
            /// <summary>
            /// BuildAdvanced fills these provider fields on its first call and reuses them
            /// afterwards, so repeated builds pass the same delegate instances.
            /// </summary>
            public Func<int?> concurrentUsageLimitProvider;
            public Func<int?> totalUsageLimitProvider;
            public Func<bool> virtualMachineAllowedProvider;
            public Func<ILicensePeriod> periodProvider;
            public Func<IDictionary<string, IFeature>> featuresProvider;
            public Func<DateTime?> expirationDateProvider;
            public Func<bool> subscriptionProvider;
            public Func<bool> serverOSDeniedProvider;
            public Func<int> revisionNumberProvider;
            
            public Dictionary<string, string> BuildAttributes() {
                // Entries are keyed by scn and mapped to sco. ToDictionary throws
                // ArgumentException if two entries share a key, and ArgumentNullException if a key
                // is null.
                return global::System.Linq.Enumerable.ToDictionary<gL2080_fensadex, string, string>(this.licenseData.Invoke().dky, LicenseView.CachedSelectors.keySelector ?? (LicenseView.CachedSelectors.keySelector = new Func<gL2080_fensadex, string>(LicenseView.CachedSelectors.Instance.SelectKey)), LicenseView.CachedSelectors.valueSelector ?? (LicenseView.CachedSelectors.valueSelector = new Func<gL2080_fensadex, string>(LicenseView.CachedSelectors.Instance.SelectValue)));
            }
            public IDictionary<string, string> GetAttributes() {
                return this.attributes.Value;
            }
            public bool IsEvaluation() {
                // The license counts as an evaluation only when dkx equals gf2080_fensadex.jsx.
                // Any other value counts as not an evaluation.
                return this.licenseData.Invoke().dkx == gf2080_fensadex.jsx;
            }
            public DateTime GetIssueDate() {
                // The issue date is marked as UTC, while the validity and period dates are marked
                // Local. In both cases only the Kind changes, not the ticks.
                return global::System.DateTime.SpecifyKind(this.licenseData.Invoke().dkw, global::System.DateTimeKind.Utc);
            }
            public int GetRevisionNumber() {
                return this.licenseData.Invoke().coi();
            }
            public TimeSpan? GetGracePeriod() {
                // The grace period is always wrapped as a value, so this method never returns null
                // even though its type allows it.
                return new TimeSpan?(this.licenseData.Invoke().dkl.lbs);
            }
            public DateTime GetValidFrom() {
                return global::System.DateTime.SpecifyKind(this.licenseData.Invoke().dkm, global::System.DateTimeKind.Local);
            }
            public DateTime GetValidUntil() {
                // Unlike GetValidFrom, this date comes straight from cnz with no SpecifyKind, so
                // its Kind is whatever cnz returns.
                return this.licenseData.Invoke().cnz();
            }
            public Dictionary<string, IFeature> BuildFeatures() {
                // Features are keyed by spn and converted by LicenseFeatureView.ais. Two features
                // with the same spn make ToDictionary throw ArgumentException.
                return global::System.Linq.Enumerable.ToDictionary<gO2080_fensadex, string, IFeature>(this.licenseData.Invoke().cof(), LicenseView.CachedSelectors.featureKeySelector ?? (LicenseView.CachedSelectors.featureKeySelector = new Func<gO2080_fensadex, string>(LicenseView.CachedSelectors.Instance.SelectFeatureKey)), new Func<gO2080_fensadex, IFeature>(LicenseFeatureView.ais));
            }
            public LicenseAdvancedView BuildAdvanced() {
                // Each delegate is created once, stored in its provider field through ??, and then
                // passed by position. This order must match the LicenseAdvancedView constructor,
                // where period comes fourth and the server OS flag eighth.
                return new LicenseAdvancedView(this.concurrentUsageLimitProvider ?? (this.concurrentUsageLimitProvider = new Func<int?>(this.GetConcurrentUsageLimit)), this.totalUsageLimitProvider ?? (this.totalUsageLimitProvider = new Func<int?>(this.GetTotalUsageLimit)), this.virtualMachineAllowedProvider ?? (this.virtualMachineAllowedProvider = new Func<bool>(this.IsVirtualMachineAllowed)), this.periodProvider ?? (this.periodProvider = new Func<ILicensePeriod>(this.GetPeriod)), this.featuresProvider ?? (this.featuresProvider = new Func<IDictionary<string, IFeature>>(this.GetFeatures)), this.expirationDateProvider ?? (this.expirationDateProvider = new Func<DateTime?>(this.GetExpirationDate)), this.subscriptionProvider ?? (this.subscriptionProvider = new Func<bool>(this.IsSubscription)), this.serverOSDeniedProvider ?? (this.serverOSDeniedProvider = new Func<bool>(this.IsServerOSDenied)), this.revisionNumberProvider ?? (this.revisionNumberProvider = new Func<int>(this.GetAdvancedRevisionNumber)));
            }
            internal int? GetConcurrentUsageLimit() {
                // Both usage limits go through ToNullableLimit. An empty value gives null, and
                // anything above Int32.MaxValue is capped at 2147483647.
                return LicenseValueExtensions.ToNullableLimit(this.licenseData.Invoke().dkl.lbt);
            }
            internal int? GetTotalUsageLimit() {
                return LicenseValueExtensions.ToNullableLimit(this.licenseData.Invoke().dkl.lbu);
            }
            internal bool IsVirtualMachineAllowed() {
                return this.licenseData.Invoke().dkq;
            }
            internal ILicensePeriod GetPeriod() {
                // Each call returns a new LicensePeriodView that shares the same licenseData
                // delegate, so it keeps reading the current data.
                return new LicensePeriodView(this.licenseData);
            }
            internal IDictionary<string, IFeature> GetFeatures() {
                return this.features.Value;
            }
            internal DateTime? GetExpirationDate() {
                // This repeats the LicensePeriodView.EndDate rule: an empty end date becomes null,
                // and any other end date is marked Local.
                DateTime endDate = this.licenseData.Invoke().dkl.lbq;
                if (endDate.IsNull()) {
                    return default(DateTime?);
                }
                return new DateTime?(global::System.DateTime.SpecifyKind(endDate, global::System.DateTimeKind.Local));
            }
            internal bool IsSubscription() {
                return this.licenseData.Invoke().coj();
            }
            internal bool IsServerOSDenied() {
                return this.licenseData.Invoke().dkr;
            }
            /// <summary>
            /// Returns the same coi value as GetRevisionNumber, but through its own delegate for
            /// the advanced view.
            /// </summary>
            internal int GetAdvancedRevisionNumber() {
                return this.licenseData.Invoke().coi();
            }
            public ILicenseAdvanced GetAdvanced() {
                return this.advanced.Value;
            }
        }
        
        /// <summary>
        /// GetLicenseData returns the stored object unchanged. This fits the
        /// Func&lt;gQ2080_fensadex&gt; shape that the licenseData field expects.
        /// </summary>
        public sealed class LicenseDataHolder {
            public gQ2080_fensadex licenseData;
            
            public gQ2080_fensadex GetLicenseData() {
                return this.licenseData;
            }
        }
    }
}
