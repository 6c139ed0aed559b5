/*
 * Pairs a factory that supplies a store with one key record.
 */
using System;

namespace Jalvavel.Agent.Licensing.Internal
{
    internal class KeyRecordSource
    {
        private Func<object> _storeFactory;
        private KeyRecord _record;
    }
}
