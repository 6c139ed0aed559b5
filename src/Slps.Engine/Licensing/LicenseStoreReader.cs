/*
 * Holds the identity, store, filter and context used to read licenses. Its nested helpers turn the
 * owner's evs and evy methods, along with simple selectors, into single-argument delegates over
 * pairs of a feature key entry and license data.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    
    public partial class LicenseStoreReader {
        public Tuple<string, string, string> identity;
        public object store;
        public object filter;
        public object context;
        
        /// <summary>
        /// A single shared instance provides stateless methods. The static delegate fields are
        /// slots that can point at those methods.
        /// </summary>
        [Serializable]
        public sealed class CachedSelectors {
            public static readonly CachedSelectors Instance = new CachedSelectors();
            public static Func<Tuple<FeatureKeyEntry, gQ2080_fensadex>, gQ2080_fensadex> licenseSelector;
            public static Func<byte[], bool> notNullFilter;
            public static Func<gO2080_fensadex, string> featureNameSelector;
            
            public gQ2080_fensadex SelectLicense(Tuple<FeatureKeyEntry, gQ2080_fensadex> pair) {
                return pair.Item2;
            }
            public bool IsNotNull(byte[] content) {
                return content != null;
            }
            public string SelectFeatureName(gO2080_fensadex feature) {
                return feature.spn;
            }
        }
        
        /// <summary>
        /// Binds an owner and a predicate so that a pair can be tested through owner.evs with a
        /// one-argument delegate.
        /// </summary>
        public sealed class MatchClosure {
            public LicenseStoreReader owner;
            public Func<gQ2080_fensadex, bool> predicate;
            
            public bool Matches(Tuple<FeatureKeyEntry, gQ2080_fensadex> pair) {
                return this.owner.evs(pair, this.predicate);
            }
        }
        
        /// <summary>
        /// Adds a name to the same binding and returns the bytes that owner.evy produces for a
        /// pair.
        /// </summary>
        public sealed class ReadClosure {
            public LicenseStoreReader owner;
            public Func<gQ2080_fensadex, bool> predicate;
            public string name;
            
            public byte[] ReadContent(Tuple<FeatureKeyEntry, gQ2080_fensadex> pair) {
                return this.owner.evy(pair, this.predicate, this.name);
            }
        }
    }
}
