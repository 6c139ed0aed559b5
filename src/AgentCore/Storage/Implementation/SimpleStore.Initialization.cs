using System.IO;
using Jalvavel.Agent.Licensing;
namespace Jalvavel.Agent.Storage.Internal
{
  internal static class SimpleStore
  {
    public static void EnsureInitialized(SimpleSQLiteStore store, LicenseScope scope)
    {
      Directory.CreateDirectory(store.GetProductFolder(scope));
    }
  }
}
