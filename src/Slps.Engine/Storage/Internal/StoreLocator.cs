/*
 * Holds a set of stores alongside a configuration object.
 */
namespace Jalvavel.Agent.Storage.Internal
{
    internal class StoreLocator
    {
        private object _stores;
        private object _configuration;
    }
}
