namespace Jalvavel.Agent.Misc
{
    internal class ContextStackItem
    {
        private ContextStackItem(ContextStackItemBase stackItem, bool keepBinaryCompatibility)
        {
            StackItem = stackItem;
            KeepBinaryCompatibility = keepBinaryCompatibility;
        }

        public ContextStackItemBase StackItem { get; }

        public bool KeepBinaryCompatibility { get; }

        internal static ContextStackItem CreateInstance(ContextStackItemBase item, bool keepBinaryCompatibility)
        {
            return new ContextStackItem(item, keepBinaryCompatibility);
        }
    }
}
