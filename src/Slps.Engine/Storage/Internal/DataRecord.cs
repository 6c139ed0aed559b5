/*
 * Holds a named data record: its name and untyped content.
 */
namespace Jalvavel.Agent.Storage.Internal
{
    internal class DataRecord
    {
        private string _name;
        private object _content;
    }
}
