/*
 * Adapts a SQLite-backed store to IInternalConfigurationStore for a single license scope,
 * resolving folder names within that scope.
 */
using Jalvavel.Agent.Storage.Internal;
using Jalvavel.Agent.Licensing;
using Jalvavel.Agent.Internal;
namespace Jalvavel.Agent.Storage.Internal
{
  internal class Permuted_InternalConfigurationStore_Export : IInternalConfigurationStore
  {
    private readonly SimpleSQLiteStore _store;
    private readonly LicenseScope _scope;

    public Permuted_InternalConfigurationStore_Export(SimpleSQLiteStore store, LicenseScope scope)
    {
      _scope = scope;
      _store = store;
    }

    string IInternalConfigurationStore.GetFolder(string name)
    {
      // Initialization for this scope is requested on every lookup, before the folder is read from
      // the store.
      SimpleStore.EnsureInitialized(_store, _scope);
      return _store.GetFolder(_scope, name);
    }
  }
}
