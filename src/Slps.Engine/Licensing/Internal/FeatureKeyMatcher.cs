/*
 * Holds a feature and a key; the default store and reader settings are static, so every instance
 * shares them.
 */
using Jalvavel.Agent.Internal;

namespace Jalvavel.Agent.Licensing.Internal
{
    internal class FeatureKeyMatcher
    {
        private object _feature;
        private object _key;
        private static object _defaultStore;
        private static StoreReaderSettings _defaultSettings;

        private FeatureKeyMatcher()
        {
        }
    }
}
