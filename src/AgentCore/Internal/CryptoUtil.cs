using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Permissions;
using Jalvavel.Agent.Internal;
namespace Jalvavel.Agent.Internal
{
  public static class Permuted_CryptoUtil_Export
  {
    /// <summary>
    /// Determines if TamperDemand is trusted in the current app domain.
    /// This method is cached.
    /// </summary>
    /// <returns>True if TamperDemand is trusted in the current app domain, false otherwise.
    /// </returns>
    public static bool TamperDemandIsTrusted()
    {
      return _tamperDemandIsTrusted.Value;
    }

    [SecuritySafeCritical]
    internal static bool ComputeTamperDemandIsTrusted()
    {
      try
      {
        PermissionSet permissions = new PermissionSet(PermissionState.None);
        permissions.AddPermission(new SecurityPermission(SecurityPermissionFlag.UnmanagedCode));
        return permissions.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet);
      }
      catch (MethodAccessException)
      {
        return false;
      }
    }

    private static readonly Lazy<bool> _tamperDemandIsTrusted = new Lazy<bool>(ComputeTamperDemandIsTrusted);
  }
}
