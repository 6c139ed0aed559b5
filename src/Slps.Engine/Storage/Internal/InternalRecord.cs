/*
 * Groups a read store, a separate write store, store names, a configuration store and a cache.
 */
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;

namespace Jalvavel.Agent.Storage.Internal
{
    internal class InternalRecord
    {
        private object _store;
        private object _writeStore;
        private object _storeNames;
        private object _configurationStore;
        private object _cache;
    }
}
