/*
 * Holds a set of buffers alongside a location object.
 */
namespace Jalvavel.Agent.Storage.Internal
{
    internal class RuntimeBufferStore
    {
        private object _buffers;
        private object _location;
    }
}
