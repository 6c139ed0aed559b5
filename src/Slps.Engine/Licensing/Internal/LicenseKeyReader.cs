/*
 * Holds a triple of store names together with a store, a configuration and reader settings.
 */
using System;

namespace Jalvavel.Agent.Licensing.Internal
{
    internal class LicenseKeyReader
    {
        private Tuple<string, string, string> _storeNames;
        private object _store;
        private object _configuration;
        private object _settings;
    }
}
