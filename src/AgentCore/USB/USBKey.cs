/*
 * Converts between a three-string product identifier tuple and a LicenseScope, in both directions.
 */
using System;
using System.Security;
using Microsoft.Win32;
using Jalvavel.Agent.Internal;
using Jalvavel.Agent.Licensing;
namespace Jalvavel.Agent.Internal
{
  public static class Permuted_USBKeyExtensions_Export
  {
    public static LicenseScope CreateLicenseScope(this Tuple<string, string, string> productId)
    {
      return new LicenseScope(productId);
    }

    public static Tuple<string, string, string> ProductId(this LicenseScope scope)
    {
      // Tuple items are ordered vendor, product, version, taken from the scope's matching
      // properties.
      return new Tuple<string, string, string>(scope.Vendor, scope.Product, scope.Version);
    }
  }
}
