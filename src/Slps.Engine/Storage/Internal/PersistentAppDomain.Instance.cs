namespace Jalvavel.Agent.Storage.Internal
{
    internal partial class PersistentAppDomain
    {
        private static PersistentAppDomain CreateInstance()
        {
            return new PersistentAppDomain { _bufferStore = new RuntimeBufferStore() };
        }
    }
}
