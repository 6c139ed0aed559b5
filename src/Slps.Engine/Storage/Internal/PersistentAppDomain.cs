/*
 * Exposes one shared instance per AppDomain. A nested holder class defers CreateInstance until
 * Instance is first read.
 */
namespace Jalvavel.Agent.Storage.Internal
{
    internal partial class PersistentAppDomain
    {
        private RuntimeBufferStore _bufferStore;

        public static PersistentAppDomain Instance
        {
            get
            {
                return InstanceHolder.Instance;
            }
        }

        private static class InstanceHolder
        {
            internal static readonly PersistentAppDomain Instance;

            /// <summary>
            /// The runtime runs this static constructor once, even when Instance is first read from
            /// several threads at the same moment.
            /// </summary>
            static InstanceHolder()
            {
                Instance = CreateInstance();
            }
        }
    }
}
