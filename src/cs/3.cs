using System;
using System.Collections.Generic;

public class Xe2080_fensadex
{
    public Dictionary<Guid, object> tfg;

    public Xe2080_fensadex() 
    {
    }

    [Serializable]
    public sealed class XN2080_fensadex
    {
        public static Func<Lazy<object, Dictionary<string, object>>, Tuple<bool, string, object>> f;

        public static Func<Tuple<bool, string, object>, bool> k;

        public static Func<Tuple<bool, string, object>, Guid> l;

        public static Func<Tuple<bool, string, object>, object> m;

        public static Func<object, bool> ar;

        public static readonly XN2080_fensadex e = new XN2080_fensadex();

        public XN2080_fensadex() 
        {
        }

        public Tuple<bool, string, object> rsc(Lazy<object, Dictionary<string, object>> export) 
        {
            object typeId;
            var hasTypeId = export.Metadata.TryGetValue("TypeId", out typeId);
            return Tuple.Create(hasTypeId, typeId as string, export.Value);
        }

        public bool rsd(Tuple<bool, string, object> entry) 
        {
            return entry.Item1 && entry.Item2 != null;
        }

        public Guid rse(Tuple<bool, string, object> entry) 
        {
            return new Guid(entry.Item2);
        }

        public object rsf(Tuple<bool, string, object> entry) 
        {
            return entry.Item3;
        }

        public bool rsg(object storage) 
        {
            return storage != null;
        }
    }
}
