/*
 * Converts between a tuple of vendor, product and version strings and the license scope type, in
 * that order. ToVersion hands the whole tuple to the constructor.
 */
using System;
using SPN = System.Tuple<string, string, string>;
using CohortVersion205cf = Jalvavel.Agent.Licensing.LicenseScope;

namespace Jalvavel.Agent.Atomix
{
    internal static class ProductVersionExtensions205cf
    {
        public static CohortVersion205cf ToVersion(this SPN Name)
        {
            return new CohortVersion205cf(Name);
        }

        public static SPN ToSPN(this CohortVersion205cf Name)
        {
            return new SPN(Name.Vendor, Name.Product, Name.Version);
        }
    }
}
