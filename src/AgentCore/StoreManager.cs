using System;
using System.Collections.Generic;

public class StoreManager
{
    public Dictionary<Guid, object> stores;

    public StoreManager() 
    {
    }

    [Serializable]
    public sealed class CachedSelectors
    {
        public static Func<Lazy<object, Dictionary<string, object>>, Tuple<bool, string, object>> exportReader;

        public static Func<Tuple<bool, string, object>, bool> typeIdFilter;

        public static Func<Tuple<bool, string, object>, Guid> typeIdSelector;

        public static Func<Tuple<bool, string, object>, object> storeSelector;

        public static Func<object, bool> notNullFilter;

        public static readonly CachedSelectors Instance = new CachedSelectors();

        public CachedSelectors() 
        {
        }

        public Tuple<bool, string, object> ReadExport(Lazy<object, Dictionary<string, object>> export) 
        {
            object typeId;
            var hasTypeId = export.Metadata.TryGetValue("TypeId", out typeId);
            return Tuple.Create(hasTypeId, typeId as string, export.Value);
        }

        public bool HasTypeId(Tuple<bool, string, object> entry) 
        {
            return entry.Item1 && entry.Item2 != null;
        }

        public Guid SelectTypeId(Tuple<bool, string, object> entry) 
        {
            return new Guid(entry.Item2);
        }

        public object SelectStore(Tuple<bool, string, object> entry) 
        {
            return entry.Item3;
        }

        public bool IsNotNull(object storage) 
        {
            return storage != null;
        }
    }
}
