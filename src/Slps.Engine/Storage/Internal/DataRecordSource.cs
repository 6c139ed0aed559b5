/*
 * Pairs a factory that supplies a store with one data record.
 */
using System;

namespace Jalvavel.Agent.Storage.Internal
{
    internal class DataRecordSource
    {
        private Func<object> _storeFactory;
        private DataRecord _record;
    }
}
