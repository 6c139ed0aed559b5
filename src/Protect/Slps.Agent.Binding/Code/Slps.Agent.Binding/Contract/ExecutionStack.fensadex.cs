/*
 * Executes code held as bytes in a per-location buffer resource. Execute asks LoadCode for the
 * bytes of a code id, then passes them with the parameters to a new xv2080_fensadex engine.
 * LoadCode caches one buffer per location, so later calls for the same location reuse it. The
 * remaining classes here only declare fields or a lazily created singleton.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Slps.Engine.Execution.Internal;

class jP2080_fensadex
{
  Func<object> factory;
  jg2080_fensadex binding;
}

class jx2080_fensadex
{
  Func<object> factory;
}

class jg2080_fensadex
{
  string key;
  object value;
}

class jH2080_fensadex
{
  object owner;
  object source;
  object target;
  object configurationStoreFactory;
  object context;
}

class ja2080_fensadex
{
  object source;
  object context;
}

class jr2080_fensadex
{
  readonly ConcurrentDictionary<string, xP2080_fensadex> buffers;

  public jr2080_fensadex()
  {
    // With concurrency level 1 and initial capacity 2, the dictionary still grows when more
    // locations are added.
    buffers = new ConcurrentDictionary<string, xP2080_fensadex>(1, 2);
  }

  public object Execute(IExecutionEngineParams parameters, Guid codeId, string location, Assembly assembly)
  {
    byte[] code = LoadCode(codeId, location, assembly);
    k2080_fensadex services = null;
    xv2080_fensadex engine = new xv2080_fensadex(services);
    return engine.jjt(code, parameters, xq2080_fensadex.mde(), false);
  }

  byte[] LoadCode(Guid codeId, string location, Assembly assembly)
  {
    xP2080_fensadex buffer = mH2080_fensadex.mqn<xP2080_fensadex>("{81a1d7c7-3e2d-46a8-b1fc-b7b1df21b7d2}",
      () => buffers.GetOrAdd(location, key =>
      {
        g2080_fensadex resources = new mx2080_fensadex(location);
        return xP2080_fensadex.yhs(assembly, resources.qiw("_SVM_BUF.DAT"));
      }));
    byte[] code = mH2080_fensadex.mqn<byte[]>("{d10589ed-6c72-48bd-8e34-10b0bd00c417}", () => buffer.yhu(codeId));
    return code;
  }
}

partial class jh2080_fensadex
{
  ja2080_fensadex host;

  /// <summary>
  /// Holder's static constructor runs on the first read of Instance, so ywx is called lazily, and
  /// the runtime runs it only once.
  /// </summary>
  public static jh2080_fensadex Instance
  {
    get { return Holder.Value; }
  }

  static class Holder
  {
    internal static readonly jh2080_fensadex Value;

    static Holder()
    {
      Value = jh2080_fensadex.ywx();
    }
  }
}
