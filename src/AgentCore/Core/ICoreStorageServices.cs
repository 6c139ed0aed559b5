using System;
using System.Collections.ObjectModel;
namespace Jalvavel.Agent.Internal.CoreServices
{
  /// <summary>
  /// The contract of the "ICoreStorageServices" export: the license and user-token stores of a product.
  /// </summary>
  public interface ICoreStorageServices
  {
    void Delete(string activationKey, ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);

    void AddLicenseBlob(byte[] blob, ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);

    void AddUserTokenBlob(byte[] blob, ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);

    void DeleteUserTokenBlob(string username, ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);

    event EventHandler LicenseInstalled;

    void VerifyInitialized(ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);

    void Initialize(ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);

    void Uninitialize(ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId);
  }
}
