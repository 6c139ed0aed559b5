/*
 * Pairs a string key with a LicenseStoreReader instance.
 */
namespace Jalvavel.Agent.Licensing {
    public class StoreKeyClosure {
        public string key;
        public LicenseStoreReader owner;
    }
}
