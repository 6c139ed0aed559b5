/*
 * Holds a named key record: its name and its untyped content.
 */
namespace Jalvavel.Agent.Licensing.Internal
{
    internal class KeyRecord
    {
        private string _name;
        private object _content;
    }
}
