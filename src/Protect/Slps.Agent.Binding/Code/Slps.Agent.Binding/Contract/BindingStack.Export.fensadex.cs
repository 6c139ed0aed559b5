/*
 * Tt2080_fensadex keeps source, target and context objects, has a Trace hook, and lazily turns a
 * store into pairs of a filter from fla and a BindingEntry sequence.
 */
using Jalvavel.Agent;
using Jalvavel.Agent.Classification;
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using Jalvavel.Agent.Storage;
using System.Composition;
using System.Diagnostics;

partial class Tt2080_fensadex
{
  object source;
  object target;
  object context;

  private Tt2080_fensadex()
  {
  }

  /// <summary>
  /// Calls vanish from builds that do not define TRACE_LicenseFeatureKeyExtractor, and the body is
  /// empty either way.
  /// </summary>
  [Conditional("TRACE_LicenseFeatureKeyExtractor")]
  public static void Trace(string s)
  {
  }

  IEnumerable<Tuple<Func<gc2080_fensadex, bool>, IEnumerable<BindingEntry>>> EnumerateBindings(object store)
  {
    // Because this is an iterator, the cast runs on the first MoveNext and throws if context holds
    // another type.
    mN2080_fensadex bindingContext = (mN2080_fensadex)this.context;
    mi2080_fensadex group = store as mi2080_fensadex;
    if (group != null)
    {
      // A group yields one pair per child, each built with cqo and false.
      foreach (mt2080_fensadex child in group.EnumerateChildStores())
      {
        yield return Tuple.Create<Func<gc2080_fensadex, bool>, IEnumerable<BindingEntry>>(fla(child), mn2080_fensadex.cqo(child, bindingContext, false));
      }
    }
    else if (store is TO2080_fensadex)
    {
      yield return Tuple.Create<Func<gc2080_fensadex, bool>, IEnumerable<BindingEntry>>(fla(store), mn2080_fensadex.cqn((mt2080_fensadex)store, bindingContext));
    }
    else
    {
      // Other stores use cqn when they are mZ2080_fensadex and cqo otherwise.
      IEnumerable<BindingEntry> bindings = store is mZ2080_fensadex
        ? mn2080_fensadex.cqn((mt2080_fensadex)store, bindingContext)
        : mn2080_fensadex.cqo((mt2080_fensadex)store, bindingContext, false);
      yield return Tuple.Create<Func<gc2080_fensadex, bool>, IEnumerable<BindingEntry>>(fla(store), bindings);
    }
  }
}
