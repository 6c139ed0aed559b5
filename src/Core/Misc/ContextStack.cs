/*
 * Keeps a last-in-first-out stack of context items in a fixed 256-slot array. Each pushed item is
 * wrapped in a ContextStackItem that records whether binary compatibility was requested. Pops
 * return the wrapper, its inner item, or its value converted to int or long. Pushes and pops must
 * pair up: pushing a 257th item or popping an empty stack throws.
 */
using System;
using System.Diagnostics;
using Slps.Engine;

namespace Jalvavel.Agent.Misc
{
    internal class ContextStack
    {
        private const int MAXSTACK = 256;
        private ContextStackItem[] m_StackItemsArray = new ContextStackItem[MAXSTACK];
        /// <summary>
        /// Both the number of live items and the index of the next free slot; slots at or above it
        /// are ignored.
        /// </summary>
        private int m_StackCount;

        internal void PushItem(ContextStackItemBase item, bool keepBinaryCompatibility)
        {
            if (m_StackCount >= MAXSTACK)
            {
                throw new InternalErrorException("{BF2DD53A-8F16-49c6-838F-45FA52D6C8C0}");
            }

            ContextStackItemBase stackItem;
            if (keepBinaryCompatibility)
            {
                // With compatibility requested, the result of ShallowClone is stored instead of
                // the caller's own instance.
                stackItem = item.ShallowClone();
            }
            else
            {
                stackItem = item;
            }

            m_StackItemsArray[m_StackCount] = ContextStackItem.CreateInstance(stackItem, keepBinaryCompatibility);

            ++m_StackCount;
        }

        /// <summary>
        /// Re-pushes a popped wrapper by unwrapping it; with its flag set, the inner item goes
        /// through ShallowClone again.
        /// </summary>
        internal void PushItem(ContextStackItem contextRestoreItem)
        {
            PushItem(contextRestoreItem.StackItem, contextRestoreItem.KeepBinaryCompatibility);
        }

        internal ContextStackItem PopItem()
        {
            if (m_StackCount <= 0)
            {
                throw new VerifyFailedException(new InvalidProgramException(), "{{5FFAF85B-C696-42cd-88CC-D15FD720ADAC}}");
            }

            // Decrementing first makes the count point at the top slot; the slot is not cleared,
            // so the wrapper stays referenced until a later push overwrites it.
            --m_StackCount;
            return m_StackItemsArray[m_StackCount];
        }

        public ContextStackItemBase PopItemBase(bool keepCompatibility)
        {
            return PopItem().StackItem;
        }

        [Conditional("INCLUDE_INTERNAL")]
        private static void DebugCheck(ContextStackItem contextStackItem)
        {
        }

        public int PopItemAsInt()
        {
            var item = PopItemBase(true);

            var type = item.Value.GetType();
            // A boxed value can only be unboxed to its exact type, so each accepted type is tested
            // before the cast; a boxed long, for example, falls through to the throw.
            if (type == ContextStackItemBase.k_IntType)
            {
                return (int)item.Value;
            }

            if (type == ContextStackItemBase.k_IntPtrType)
            {
                // ToInt32 throws OverflowException when a 64-bit pointer value is outside the int
                // range.
                return ((IntPtr)item.Value).ToInt32();
            }

            throw new VerifyFailedException(new InvalidProgramException(), "{{7F08511A-BD0C-40ad-A96C-C4B8EC36428C}} {0}", item.Value);
        }

        public long PopItemAsInt64(bool keepCompatibility)
        {
            var item = PopItemBase(keepCompatibility);

            var type = item.Value.GetType();
            // A boxed int is unboxed as int and then widened, e.g. 7 becomes 7L; casting the box
            // straight to long would throw InvalidCastException.
            if (type == ContextStackItemBase.k_IntType)
            {
                return (int)item.Value;
            }

            if (type == ContextStackItemBase.k_Int64Type)
            {
                return (Int64)item.Value;
            }

            if (type == ContextStackItemBase.k_IntPtrType)
            {
                return ((IntPtr)item.Value).ToInt64();
            }

            throw new VerifyFailedException(new InvalidProgramException(), "{{3F68EDCE-179E-4997-90C2-A6FCE582D6E5}} {0}", item.Value);
        }

        /// <summary>
        /// Only resets the count; the array keeps its references until slots are overwritten.
        /// </summary>
        public void Clear()
        {
            m_StackCount = 0;
        }

        [Conditional("INCLUDE_INTERNAL")]
        internal static void Log(ContextStackItem item)
        {
        }
    }
}
