/*
 * Holds a factory that supplies a configuration object on demand.
 */
using System;

namespace Jalvavel.Agent.Storage.Internal
{
    internal class ConfigurationSource
    {
        private Func<object> _configurationFactory;
    }
}
