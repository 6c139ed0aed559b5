/*
 * Lists a source's stores for the given tenants, filtered by kind. Root stores come only from the
 * top level, while product and bound stores also include matches among each tenant store's
 * children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Jalvavel.Agent.Atomix
{
    internal static class RootStoreExtensions205cf
    {
        public static IEnumerable<IRootStore205cf> EnumerateRootStores(
            this IStoreSource205cf Store, ReadOnlyCollection<Guid> IncludingTenants)
        {
            // As iterator methods, these call GetStores only when enumeration begins. Each copies
            // the result to an array, so the top-level and tenant passes share one snapshot.
            var stores = Store.GetStores(IncludingTenants).ToArray<object>();

            foreach (var store in stores.OfType<IRootStore205cf>())
                yield return store;
        }
    }

    internal static class ProductStoreExtensions205cf
    {
        public static IEnumerable<IProductStore205cf> EnumerateProductStores(
            this IStoreSource205cf Store, ReadOnlyCollection<Guid> IncludingTenants)
        {
            var stores = Store.GetStores(IncludingTenants).ToArray<object>();

            foreach (var store in stores.OfType<IProductStore205cf>())
                yield return store;

            // A top-level store that is both a product store and a tenant store is yielded itself
            // in the first loop, and its matching children are yielded in the second.
            foreach (var tenant in stores.OfType<ITenantStore205cf>())
                foreach (var child in tenant.EnumerateChildStores().OfType<IProductStore205cf>())
                    yield return child;
        }

        public static IEnumerable<IBoundStore205cf> EnumerateBoundStores(
            this IStoreSource205cf Store, ReadOnlyCollection<Guid> IncludingTenants)
        {
            var stores = Store.GetStores(IncludingTenants).ToArray<object>();

            foreach (var store in stores.OfType<IBoundStore205cf>())
                yield return store;

            foreach (var tenant in stores.OfType<ITenantStore205cf>())
                foreach (var child in tenant.EnumerateChildStores().OfType<IBoundStore205cf>())
                    yield return child;
        }
    }
}
