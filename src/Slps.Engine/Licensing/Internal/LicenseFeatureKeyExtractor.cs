/*
 * Reads key records out of a license store and pairs each batch with a filter that selects the
 * keys it applies to. EnumerateStoreKeys yields one pair per child of a composite store. It reads
 * read-only and archive stores in full through ReadAllRecords and reads every other store through
 * ReadRecords. Because the method is an iterator, the cast of _settings to StoreReaderSettings
 * only runs when enumeration starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using ApplicationModel.Internal;
using Jalvavel.Agent.Exceptions;
using Knf.SecureLicensing.Internal;
using Sp.Localization;


namespace Jalvavel.Agent.Licensing.Internal
{
    [Obfuscation(Feature = "renaming")]
    internal partial class LicenseFeatureKeyExtractor
    {
        private object _store;
        private object _configuration;
        private object _settings;

        private LicenseFeatureKeyExtractor()
        {
        }

        /// <summary>
        /// Calls to this method are dropped unless TRACE_LicenseFeatureKeyExtractor is defined
        /// where they are compiled.
        /// </summary>
        [Conditional("TRACE_LicenseFeatureKeyExtractor")]
        public static void TraceMessage(string message)
        {
        }

        private IEnumerable<Tuple<Func<IKey, bool>, IEnumerable<KeyRecord>>> EnumerateStoreKeys(object store)
        {
            var settings = (StoreReaderSettings) _settings;
            var compositeStore = store as CompositeStore;
            if (compositeStore != null)
            {
                foreach (var childStore in compositeStore.EnumerateChildStores())
                {
                    yield return Tuple.Create(CreateKeyFilter(childStore), StoreRecordReader.ReadRecords(childStore, settings, false));
                }
            }
            else if (store is ReadOnlyStore)
            {
                yield return Tuple.Create(CreateKeyFilter(store), StoreRecordReader.ReadAllRecords((StoreBase) store, settings));
            }
            else
            {
                // Archive stores are read in full here, even though they fall outside the
                // read-only branch above.
                var records = !(store is ArchiveStore)
                    ? StoreRecordReader.ReadRecords((StoreBase) store, settings, false)
                    : StoreRecordReader.ReadAllRecords((StoreBase) store, settings);
                yield return Tuple.Create(CreateKeyFilter(store), records);
            }
        }
    }
}
