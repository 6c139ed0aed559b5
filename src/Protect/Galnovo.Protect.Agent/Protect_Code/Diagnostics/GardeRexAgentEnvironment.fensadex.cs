/*
 * StoreDescription exposes a store name and lazily built metadata through IStore, and
 * mF2080_fensadex is a bare holder of one object value.
 */
using Jalvavel.Agent;
using System;
using System.Collections.Generic;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Storage.Internal;
using Jalvavel.Agent.Storage;
using System.Composition;
using Jalvavel.Agent.Internal.CoreServices;

class mF2080_fensadex
{
  public object Value;
}

class StoreDescription : IStore, IHideObjectMembers
{
  readonly string name;
  readonly Lazy<IDictionary<string, string>> metadata;

  public StoreDescription(string name, Func<IDictionary<string, string>> metadataFactory)
  {
    this.name = name;
    // The factory runs on the first Metadata read, not here.
    this.metadata = LazyFactory.Create<IDictionary<string, string>>(metadataFactory);
  }

  string IStore.Name
  {
    get { return name; }
  }

  IDictionary<string, string> IStore.Metadata
  {
    get { return metadata.Value; }
  }

  /// <summary>
  /// Explicit implementation, so this GetType is reached only through IHideObjectMembers and
  /// returns the runtime type.
  /// </summary>
  Type IHideObjectMembers.GetType()
  {
    return base.GetType();
  }
}
