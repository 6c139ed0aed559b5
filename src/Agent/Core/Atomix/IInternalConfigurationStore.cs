/*
 * Presents a cohort store fixed to one version as an IInternalConfigurationStore. Each folder
 * lookup first asserts that the version is defined, then asks the store for the named folder.
 */
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Storage;
using Jalvavel.Agent.Storage.Internal;
using System;

namespace Jalvavel.Agent.Atomix
{
    internal class IInternalConfigurationStore205cf : IInternalConfigurationStore
    {
        private readonly ICohortStore205cf store;
        private readonly CohortVersion205cf version;

        public IInternalConfigurationStore205cf(ICohortStore205cf Store, CohortVersion205cf Version)
        {
            version = Version;
            store = Store;
        }

        string IInternalConfigurationStore.GetFolder(string name)
        {
            // The store must also be an IDefinableStore205cf, or this cast throws
            // InvalidCastException.
            IStoreExtensions205cf.AssertDefined((IDefinableStore205cf)store, version);
            return store.GetFolder(version, name);
        }
    }
}
