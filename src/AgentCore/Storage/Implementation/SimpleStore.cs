/*
 * Exposes a store's name and metadata through IStore, holding the metadata behind a Lazy so the
 * dictionary is produced on first read.
 */
using System;
using System.Collections.Generic;
using Jalvavel.Agent;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Storage;
namespace Jalvavel.Agent.Storage
{
  public class Permuted_SimpleStore : IStore, IHideObjectMembers
  {
  private readonly string _name;
  private readonly Lazy<IDictionary<string, string>> _metadata;
    public Permuted_SimpleStore(string name, Func<IDictionary<string, string>> getMetadata)
    {
      _name = name;
      _metadata = LazyFactory.Create(getMetadata);
    }

    string IStore.Name
    {
      get { return _name; }
    }

    IDictionary<string, string> IStore.Metadata
    {
      // Lazy caches its result, so later reads return the same dictionary instance.
      get { return _metadata.Value; }
    }

    /// <summary>
    /// Explicit implementation, reachable only through an IHideObjectMembers reference; it returns
    /// the object's runtime type.
    /// </summary>
    Type IHideObjectMembers.GetType()
    {
      return GetType();
    }
  }
}
