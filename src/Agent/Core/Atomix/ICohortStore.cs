/*
 * Walks the stores a source returns for the given tenants: first the store nodes at the top level,
 * then the ones each tenant store lists. It also wraps an enumeration so that errors raised while
 * advancing it are replaced by mapped exceptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace  Jalvavel.Agent.Atomix
{
    internal static class StoreExtensions205cf
    {
        public static IEnumerable<IStoreNode205cf> EnumerateChildStores(
            this IStoreSource205cf Store, ReadOnlyCollection<Guid> IncludingTenants)
        {
            // The result is copied into an array once, so GetStores runs a single time and both
            // passes below see the same snapshot.
            var stores = Store.GetStores(IncludingTenants).ToArray<object>();

            foreach (var store in stores.OfType<IStoreNode205cf>())
                yield return store;

            foreach (var tenant in stores.OfType<ITenantStore205cf>())
                foreach (var child in tenant.EnumerateChildStores())
                    yield return child;
        }
    }

    internal static class ICohortStoreExtensions205cf
    {
        public static IEnumerable<T> IfExceptionsThen<T>(
            this IEnumerable<T> Originally, Func<Exception, Exception> Map)
        {
            using (var enumerator = Originally.GetEnumerator())
            {
                var hasNext = true;

                while (hasNext)
                {
                    try
                    {
                        // Only MoveNext sits inside the try, because C# forbids yield return
                        // inside a try that has a catch. Exceptions thrown by the consumer's own
                        // code between items are therefore not mapped.
                        hasNext = enumerator.MoveNext();
                    }
                    catch (Exception XO)
                    {
                        throw Map(XO);
                    }

                    if (hasNext)
                        yield return enumerator.Current;
                }
            }
        }
    }
}
