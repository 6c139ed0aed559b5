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

class Tx2080_fensadex : IStore, IHideObjectMembers
{
  readonly string hidden;
  readonly Lazy<IDictionary<string, string>> md;

  public Tx2080_fensadex(string name, Func<IDictionary<string, string>> metadataFactory)
  {
    this.hidden = name;
    this.md = LazyFactory.Create<IDictionary<string, string>>(metadataFactory);
  }

  string IStore.Name
  {
    get { return hidden; }
  }

  IDictionary<string, string> IStore.Metadata
  {
    get { return md.Value; }
  }

  Type IHideObjectMembers.GetType()
  {
    return base.GetType();
  }
}
