using System.IO;
using Jalvavel.Agent.Licensing;
namespace Jalvavel.Agent.Storage.Internal
{
  /// <summary>
  /// A store kept in a root folder: each product has the folder &lt;vendor&gt;/&lt;product&gt;/&lt;version&gt; below it.
  /// </summary>
  internal class SimpleSQLiteStore : StoreProvider
  {
    private readonly string _rootFolder;

    public SimpleSQLiteStore(string rootFolder)
    {
      _rootFolder = rootFolder;
    }

    internal string GetProductFolder(LicenseScope scope)
    {
      return Path.Combine(_rootFolder, scope.Vendor, scope.Product, scope.Version);
    }

    public string GetFolder(LicenseScope scope, string name)
    {
      return Directory.CreateDirectory(Path.Combine(GetProductFolder(scope), name)).FullName;
    }
  }
}
