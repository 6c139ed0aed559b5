/*
 * Registers an ICoreUserTokenService export for MEF composition and, on construction, hands the
 * collected custom store exports to PermutedExecutionServices.ExecuteMethod together with this
 * instance, a method identifier and the "fensadex" tag. The constructor does nothing beyond that
 * forwarding.
 */
using Jalvavel.Agent;
using Jalvavel.Agent.Internal.CoreServices;
using Jalvavel.Agent.Licensing;
using Jalvavel.Agent.Storage;
using Jalvavel.Agent.Storage.Internal;
using Jalvavel.Agent.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Security.Policy;
using Jalvavel.Agent.Core.Execution;
namespace Jalvavel.Agent.Internal.CoreServices
{
  [Export("ICoreUserTokenService", typeof(object))]
  [ExportMetadata("PermutationId", "fensadex-4.1.2080.28")]
  public sealed partial class Permuted_ICoreUserTokenService_ImplementationExport : ICoreUserTokenService
  {
    public StoreManager _storeManager;

    /// <summary>
    /// MEF calls this constructor with every export under the "ICustomStore" contract, each as a
    /// lazy value with its metadata dictionary; this constructor evaluates none of them.
    /// </summary>
    [ImportingConstructor]
    public Permuted_ICoreUserTokenService_ImplementationExport(
      [ImportMany("ICustomStore")]
      IEnumerable<Lazy<object, Dictionary<string, object>>> userTokenStores)
    {
      EXEC_PERM(userTokenStores);
    }

    /// <summary>
    /// NoInlining keeps this method as its own frame on the call stack.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void EXEC_PERM(
      IEnumerable<Lazy<object, Dictionary<string, object>>> userTokenStores)
    {
      // The stores are wrapped in a one-element array because ExecuteMethod takes its arguments as
      // an object array.
      object[] parameters = new object[] { userTokenStores };

      PermutedExecutionServices.ExecuteMethod(this, "49a7de68a14b40ddbdf5c97d7b9bdd7a", "fensadex", parameters, null, null);
    }
  }
}
