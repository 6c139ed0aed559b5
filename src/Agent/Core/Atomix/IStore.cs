/*
 * Holds a store's name and metadata for Storage.IStore. Its members are implemented explicitly, so
 * callers reach them only through the interface.
 */
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Storage;
using System;
using System.Collections.Generic;
using LazyFactory205cf = Jalvavel.Agent.Internal.LazyFactory;

namespace Jalvavel.Agent.Atomix
{
    internal class IStore205cf : Jalvavel.Agent.Storage.IStore, IHideObjectMembers
    {
        private readonly string name;
        private readonly Lazy<IDictionary<string, string>> metadata;

        public IStore205cf(string Name, Func<IDictionary<string, string>> Metadata)
        {
            name = Name;
            // Metadata is read through the Lazy's Value, which caches the produced dictionary, so
            // every later read returns the same instance.
            metadata = LazyFactory205cf.Create<IDictionary<string, string>>(Metadata);
        }

        string Jalvavel.Agent.Storage.IStore.Name => name;

        IDictionary<string, string> Jalvavel.Agent.Storage.IStore.Metadata => metadata.Value;

        Type IHideObjectMembers.GetType()
        {
            return base.GetType();
        }
    }
}
