using Jalvavel.Agent.Storage;
using Jalvavel.Agent.Storage.Internal;
using Jalvavel.Agent.Licensing;

namespace Jalvavel.Agent.Storage
{
  internal static class Permuted_StorageExtensions_Export
  {
    /// <returns>A new Instance of IInternalConfigurationStore (interface type that exposes GetFolder method)</returns>
    public static IInternalConfigurationStore CreateConfigStore(this StoreProvider store, LicenseScope scope)
    {
      return new Permuted_InternalConfigurationStore_Export((SimpleSQLiteStore)store, scope);
    }
  }
}
