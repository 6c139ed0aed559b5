using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using Isps.Engine.Internal.Configuration;
using ApplicationModel.Internal;
using Knf.SecureLicensing.Internal;
using Jalvavel.Agent.ApplicationModel;

namespace Jalvavel.Agent.Storage.Internal
{
    internal class InternalRecord
    {
        private object _store;
        private object _writeStore;
        private object _storeNames;
        private object _configurationStore;
        private object _cache;
    }
}
