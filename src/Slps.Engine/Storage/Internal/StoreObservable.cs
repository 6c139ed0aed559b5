using System;

namespace Jalvavel.Agent.Storage.Internal
{
    internal partial class StoreObservable : IObservable<object>
    {
    }
}
