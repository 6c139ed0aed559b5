using System;

namespace Jalvavel.Agent.Misc
{
    internal class ContextStackItemBase
    {
        internal static readonly Type k_IntType = typeof(int);
        internal static readonly Type k_IntPtrType = typeof(IntPtr);
        internal static readonly Type k_Int64Type = typeof(Int64);

        public ContextStackItemBase(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public ContextStackItemBase ShallowClone()
        {
            return (ContextStackItemBase)MemberwiseClone();
        }
    }
}
