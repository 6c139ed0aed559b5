using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Jalvavel.Agent.Core;
using Jalvavel.Agent.Core.Execution;
using Jalvavel.Agent.Storage;

internal static class SingleItem
{
    public static IEnumerable<T> Yield<T>(T item)
    {
        yield return item;
    }
}

internal static class ExceptionWrapper
{
    internal static T Run<T>(string message, Func<T> action)
    {
        try
        {
            return action();
        }
        catch (Exception ex)
        {
            throw new Exception(message, ex);
        }
    }
}

internal class ValueHolder
{
    private gM2080_fensadex value;
}

internal static class ProductDataCache
{
    private static ProductDataCacheStore cache;

    static ProductDataCache()
    {
        ProductDataCache.cache = new ProductDataCacheStore();
    }

    public static object Get(string productId, ProductDataCacheStore.Loader loader)
    {
        return ProductDataCache.cache.GetOrLoad(productId, loader);
    }
}

internal class ProductDataCacheStore : CacheBase<string, byte[]>
{
    protected override byte[] OnCacheMiss(string productId, Delegate cacheMissDelegate)
    {
        return ((ProductDataCacheStore.Loader) cacheMissDelegate)(productId);
    }

    public byte[] GetOrLoad(string productId, ProductDataCacheStore.Loader loader)
    {
        return base.Get(productId, loader);
    }

    public delegate byte[] Loader(string productId);
}

internal partial class ComponentRegistry
{
    private Dictionary<Guid, object> components;
}

internal static class StoreExtensions
{
    public static void EnsureUserToken(this IEnumerable<TO2080_fensadex> stores, string userToken, mN2080_fensadex product)
    {
        foreach (TO2080_fensadex store in stores)
        {
            if (store.udt(userToken, product))
            {
                return;
            }
        }
        throw new UserTokenNotFoundException(userToken, Tuple.Create<string, string, string>(product.Vendor, product.Product, product.Version));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckStore(this mI2080_fensadex store, mN2080_fensadex product)
    {
        object[] arguments = new object[2];
        arguments[0] = store;
        arguments[1] = product;
        PermutedExecutionServices.ExecuteMethod(null, "b7087fbcf6654dd580c83fbd56ecd219", "fensadex", arguments, (Type[])null, (Type[])null);
    }

    public static IEnumerable<mI2080_fensadex> EnumerateStores(ComponentRegistry registry, ReadOnlyCollection<Guid> typeIds)
    {
        object[] found = registry.hew(typeIds).ToArray();
        foreach (mI2080_fensadex store in found.OfType<mI2080_fensadex>())
        {
            yield return store;
        }
        foreach (mi2080_fensadex parent in found.OfType<mi2080_fensadex>())
        {
            foreach (mI2080_fensadex child in parent.EnumerateChildStores().OfType<mI2080_fensadex>())
            {
                yield return child;
            }
        }
    }

    public static IEnumerable<TO2080_fensadex> EnumerateTokenStores(ComponentRegistry registry, ReadOnlyCollection<Guid> typeIds)
    {
        object[] found = registry.hew(typeIds).ToArray();
        foreach (TO2080_fensadex store in found.OfType<TO2080_fensadex>())
        {
            yield return store;
        }
    }
}

internal static class StorageReading
{
    public static IEnumerable<mt2080_fensadex> EnumerateStores(ComponentRegistry registry, ReadOnlyCollection<Guid> typeIds)
    {
        object[] found = registry.hew(typeIds).ToArray();
        foreach (mt2080_fensadex store in found.OfType<mt2080_fensadex>())
        {
            yield return store;
        }
        foreach (mi2080_fensadex parent in found.OfType<mi2080_fensadex>())
        {
            foreach (mt2080_fensadex child in parent.EnumerateChildStores())
            {
                yield return child;
            }
        }
    }
}

internal static class TokenStorage
{
    public static IEnumerable<TO2080_fensadex> EnumerateTokenStores(ComponentRegistry registry, ReadOnlyCollection<Guid> typeIds)
    {
        object[] found = registry.hew(typeIds).ToArray();
        foreach (TO2080_fensadex store in found.OfType<TO2080_fensadex>())
        {
            yield return store;
        }
    }
}
