using System;

namespace Jalvavel.Agent.Licensing
{
    /// <summary>
    /// The product (vendor, product, version) that a license and its stores belong to.
    /// </summary>
    public class LicenseScope
    {
        public LicenseScope(Tuple<string, string, string> productId)
        {
            Vendor = productId.Item1;
            Product = productId.Item2;
            Version = productId.Item3;
        }

        public string Vendor { get; }

        public string Product { get; }

        public string Version { get; }
    }
}
