/*
 * Yields the objects that source.hew returns for the given ids, filtered to one type, followed by
 * matching children of every mi2080_fensadex group among them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;

static class my2080_fensadex
{
  internal static IEnumerable<mC2080_fensadex> SelectStores(mS2080_fensadex source, ReadOnlyCollection<Guid> ids)
  {
    // The hew result is copied to an array once so it can be scanned twice, once per OfType pass.
    // Nothing runs until the caller starts enumerating.
    object[] items = source.hew(ids).ToArray<object>();
    foreach (mC2080_fensadex item in items.OfType<mC2080_fensadex>())
    {
      yield return item;
    }
    foreach (mi2080_fensadex group in items.OfType<mi2080_fensadex>())
    {
      // Only one level is expanded: the children are filtered by type, but groups among them are
      // not opened further.
      foreach (mC2080_fensadex child in group.EnumerateChildStores().OfType<mC2080_fensadex>())
      {
        yield return child;
      }
    }
  }

  /// <summary>
  /// This has the same two passes as SelectStores but keeps mo2080_fensadex, so an object of both
  /// types appears in both results.
  /// </summary>
  internal static IEnumerable<mo2080_fensadex> SelectItems(mS2080_fensadex source, ReadOnlyCollection<Guid> ids)
  {
    object[] items = source.hew(ids).ToArray<object>();
    foreach (mo2080_fensadex item in items.OfType<mo2080_fensadex>())
    {
      yield return item;
    }
    foreach (mi2080_fensadex group in items.OfType<mi2080_fensadex>())
    {
      foreach (mo2080_fensadex child in group.EnumerateChildStores().OfType<mo2080_fensadex>())
      {
        yield return child;
      }
    }
  }
}
