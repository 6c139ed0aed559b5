/*
 * Holds a factory that supplies a store object on demand.
 */
using System;

namespace Jalvavel.Agent.Storage.Internal
{
    internal class StoreProvider
    {
        private Func<object> _storeFactory;
    }
}
