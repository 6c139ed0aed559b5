/*
 * Exposes ICoreStorageServices to MEF composition. Each interface operation packs its arguments,
 * including the store-type ids and the three-part product id, into an object array and passes it,
 * with this instance, an operation-specific identifier and the "fensadex" tag, to
 * PermutedExecutionServices.ExecuteMethod. The LicenseInstalled event is held in a delegate field
 * that is updated with a lock-free compare-and-swap loop, so handlers can be added or removed from
 * several threads at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel.Composition;
using System.Security.Principal;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Internal.CoreServices;
using Jalvavel.Agent.Licensing;
using Jalvavel.Agent.Storage;
using Jalvavel.Agent.Storage.Internal;
using Jalvavel.Agent.Core.Execution;

namespace Jalvavel.Agent.Internal.CoreServices
{
  [Export("ICoreStorageServices", typeof(object))]
  [ExportMetadata("PermutationId", "fensadex-4.1.2080.28")]
  public sealed class Permuted_ICoreStorageServices_ImplementationExport : ICoreStorageServices
  {
    public bool _disableOldLicenseRemovalOnUpgrade;
    public StoreManager _storeManager;

    /// <summary>
    /// Custom accessors replace plain delegate assignment with a retry loop, so concurrent
    /// subscribe and unsubscribe calls cannot overwrite each other.
    /// </summary>
    private event EventHandler _internalLicenseInstalled_backingField
    {
      add
      {
        EventHandler current = _internalLicenseInstalled;
        EventHandler previous;
        do
        {
          previous = current;
          EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
          // CompareExchange writes combined only if the field still holds previous; otherwise it
          // returns the newer value and the loop retries from it, so a handler added by another
          // thread in the meantime is kept.
          current = Interlocked.CompareExchange(ref _internalLicenseInstalled, combined, previous);
        } while (!ReferenceEquals(current, previous));
      }
      remove
      {
        EventHandler current = _internalLicenseInstalled;
        EventHandler previous;
        do
        {
          previous = current;
          // Delegate.Remove returns the list unchanged when value is not subscribed, so the
          // exchange succeeds at once and removing an unknown handler has no effect.
          EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
          current = Interlocked.CompareExchange(ref _internalLicenseInstalled, reduced, previous);
        } while (!ReferenceEquals(current, previous));
      }
    }

    /// <summary>
    /// Starts as an empty handler, so the field is non-null before anyone subscribes.
    /// </summary>
    public EventHandler _internalLicenseInstalled = (sender, e) => { };

    /// <summary>
    /// MEF supplies every "ICustomStore" export lazily, plus an optional flag import.
    /// </summary>
    [ImportingConstructor]
    public Permuted_ICoreStorageServices_ImplementationExport(
      [ImportMany("ICustomStore")]
       IEnumerable<Lazy<object, Dictionary<string, object>>> userTokenStores,
      [Import("disableOldLicenseRemovalOnUpgrade", AllowDefault = true)]
       object disableOldLicenseRemovalOnUpgrade)
    {
      // With no export for the flag, AllowDefault leaves the argument null and ?? turns it into
      // false; a non-null export must be a boxed bool, or the cast throws InvalidCastException.
      EXEC_PERM(userTokenStores, (bool)(disableOldLicenseRemovalOnUpgrade ?? false));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void EXEC_PERM(
      IEnumerable<Lazy<object, Dictionary<string, object>>> userTokenStores,
      bool disableOldLicenseRemovalOnUpgrade)
    {
      // Arguments go in parameter order; the lazy stores are passed as received, not evaluated.
      object[] parameters = new object[] { userTokenStores, disableOldLicenseRemovalOnUpgrade };

      PermutedExecutionServices.ExecuteMethod(this, "cdec251cb2864f33b297953273eca317", "fensadex", parameters, null, null);
    }

    /// <summary>
    /// Like each operation below, the body only packs its arguments and forwards them with its own
    /// identifier and null for the last two ExecuteMethod arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.Delete(string activationKey, System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { activationKey, storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "79a972e53eac47199e4f589fabc74c37", "fensadex", parameters, null, null);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.AddLicenseBlob(byte[] blob, System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { blob, storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "94f52698f8e14a52b1519f7a5333f4ed", "fensadex", parameters, null, null);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.AddUserTokenBlob(byte[] blob, System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { blob, storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "a6290f242fd14db790835ee753662501", "fensadex", parameters, null, null);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.DeleteUserTokenBlob(string username, System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { username, storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "1f4db21bd78e47ee96013d2533be206f", "fensadex", parameters, null, null);
    }

    /// <summary>
    /// Overload taking a license and a scope, forwarded through the same call shape as the
    /// constructor path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void EXEC_PERM(
      License license,
      LicenseScope scope)
    {
      object[] parameters = new object[] { license, scope };

      PermutedExecutionServices.ExecuteMethod(this, "854b5c24f238472985f8925d903e188a", "fensadex", parameters, null, null);
    }

    /// <summary>
    /// Routes subscriptions through the backing event above, so they use its compare-and-swap loop.
    /// </summary>
    event EventHandler ICoreStorageServices.LicenseInstalled
    {
      add
      {
        _internalLicenseInstalled_backingField += value;
      }
      remove
      {
       _internalLicenseInstalled_backingField -= value;
      }
    }

    /// <summary>
    /// Forwards the store-type ids and product id with no local checks.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.VerifyInitialized(System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "3029409c7b004777ac9e3602152bb526", "fensadex", parameters, null, null);
    }

    /// <summary>
    /// Same shape as VerifyInitialized, but with its own identifier.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.Initialize(System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "962bb936e878429bb12304f659d459e1", "fensadex", parameters, null, null);
    }

    /// <summary>
    /// Same shape as Initialize, but with its own identifier.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void ICoreStorageServices.Uninitialize(System.Collections.ObjectModel.ReadOnlyCollection<Guid> storeTypeIds, Tuple<string, string, string> productId)
    {
      object[] parameters = new object[] { storeTypeIds, productId };

      PermutedExecutionServices.ExecuteMethod(this, "f86d093894a54d428df65543daf909a2", "fensadex", parameters, null, null);
    }
  }
}
