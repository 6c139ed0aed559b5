/*
 * Pairs a license key string with a LicenseKeyReader.
 */
namespace Jalvavel.Agent.Licensing.Internal
{
    internal class LicenseKeySource
    {
        private string _key;
        private LicenseKeyReader _reader;
    }
}
