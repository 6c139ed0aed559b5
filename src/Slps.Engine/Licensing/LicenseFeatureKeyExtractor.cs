/*
 * Turns a license store into pairs, each holding a license filter and the feature key entries read
 * through the table in keyTable. A composite store yields one pair per child store, and any other
 * store yields a single pair. The filter for each pair comes from sna. FilterClosure adapts a
 * filter object and its state into a predicate over license data.
 */
namespace Jalvavel.Agent.Licensing {
    using System;
    using System.Diagnostics;
    using System.Collections.Generic;
    
    public partial class LicenseFeatureKeyExtractor {
        public object source;
        public object context;
        public object keyTable;
        
        /// <summary>
        /// This runs lazily as an iterator, so the casts and key reads happen only when the caller
        /// enumerates the result. The keyTable cast throws InvalidCastException if keyTable holds
        /// another type.
        /// </summary>
        private IEnumerable<Tuple<Func<gQ2080_fensadex, bool>, IEnumerable<FeatureKeyEntry>>> EnumerateKeySources(object store) {
            L2080_fensadex table = (L2080_fensadex)this.keyTable;
            O2080_fensadex composite = store as O2080_fensadex;
            if (composite != null) {
                foreach (U2080_fensadex child in composite.EnumerateChildStores()) {
                    yield return Tuple.Create<Func<gQ2080_fensadex, bool>, IEnumerable<FeatureKeyEntry>>(this.sna(child), XQ2080_fensadex.scm(child, table, false));
                }
                yield break;
            }
            // Stores of type Xf2080_fensadex or a2080_fensadex read their keys through scl. Every
            // other non-composite store uses scm with false, and its cast to U2080_fensadex throws
            // if the store is not one.
            if (store is Xf2080_fensadex) {
                yield return Tuple.Create<Func<gQ2080_fensadex, bool>, IEnumerable<FeatureKeyEntry>>(this.sna(store), XQ2080_fensadex.scl((U2080_fensadex)store, table));
                yield break;
            }
            IEnumerable<FeatureKeyEntry> keys;
            if (!(store is a2080_fensadex)) {
                keys = XQ2080_fensadex.scm((U2080_fensadex)store, table, false);
            }
            else {
                keys = XQ2080_fensadex.scl((U2080_fensadex)store, table);
            }
            yield return Tuple.Create<Func<gQ2080_fensadex, bool>, IEnumerable<FeatureKeyEntry>>(this.sna(store), keys);
        }
        
        /// <summary>
        /// Calls to this method are omitted unless TRACE_LicenseFeatureKeyExtractor is defined
        /// where the call is made. Even when the calls are kept, the body does nothing.
        /// </summary>
        [Conditional("TRACE_LicenseFeatureKeyExtractor")]
        public static void Trace(string message) {
        }
        
        public sealed class FilterClosure {
            public Ty2080_fensadex filter;
            public object state;
            
            public bool Matches(gQ2080_fensadex license) {
                return this.filter.sce(license, this.state);
            }
        }
    }
}
