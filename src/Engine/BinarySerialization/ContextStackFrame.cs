/*
 * Serves as the shared base of Serializer and Deserializer. It holds per-key compatibility
 * counters, a stack of nested context frames and a stack of length-prefix widths. Each frame owns
 * a memory stream, a reader or writer on it and an optional crypto processor. While a frame is
 * pushed, the subclasses read or write through the top frame's reader or writer instead of their
 * own, which is how nested, separately encrypted blocks are produced and consumed.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Slps.Engine
{
    /// <summary>
    /// This is a class used for serialization and deserialization.
    /// </summary>
    public class ContextStackFrame
    {
        /// <summary>
        /// Byte width of array length prefixes, taken from the top of StackOfLengthSize or 4 when
        /// that stack is empty; StoreArray and ReadArray accept only 1, 2 or 4.
        /// </summary>
        protected int VStackLengthSize
        {
            get
            {
                if (StackOfLengthSize.Count <= 0)
                {
                    return 4;
                }
                return StackOfLengthSize.Peek();

            }
        }

        /// <summary>
        /// Each call nests one more level for the key; the key stays enabled until the same number
        /// of DontKeepBinaryCompatibility calls have been made.
        /// </summary>
        public void KeepBinaryCompatibility(string key)
        {
            m_BoolStack.SetBoolValueInStack(key);
        }

        public void DontKeepBinaryCompatibility(string key)
        {
            m_BoolStack.ResetBoolStackValue(key);
        }

        public bool UseKeepBinaryCompatibility(string key)
        {
            return m_BoolStack.GetBoolStackValue(key);
        }

        private readonly BoolStack m_BoolStack = new BoolStack();
        internal readonly ContextFrameStack m_ContextFrameStack = new ContextFrameStack();
        private readonly Stack<int> StackOfLengthSize = new Stack<int>();

        internal class ContextFrameStack
        {
            public void PushWriteContextFrame(BinaryWriter writer, ICryptoProcessor cryptoProcessor, MemoryStream ms)
            {
                var frame = new ContextFrame
                {
                    Stream = ms,
                    Writer = writer,
                    CryptoProcessor = cryptoProcessor
                };

                m_Frames.Push(frame);
            }
            public void PushReadContextFrame(BinaryReader reader, ICryptoProcessor cryptoProcessor, MemoryStream ms)
            {
                var frame = new ContextFrame
                {
                    Reader = reader,
                    Stream = ms,
                    CryptoProcessor = cryptoProcessor
                };

                m_Frames.Push(frame);
            }

            /// <summary>
            /// Popping closes the frame's stream, so any bytes needed from it must be copied out
            /// first, as Serializer.PopContextFrame does; with no frames pushed, Stack.Pop throws
            /// InvalidOperationException.
            /// </summary>
            public void PopContextFrame()
            {
                var frame = m_Frames.Pop();

                var stream = frame.Stream;
                if (stream != null)
                    stream.Close();
            }

            /// <summary>
            /// Throws InvalidOperationException when no frame is pushed, unlike Reader and Writer,
            /// which return null.
            /// </summary>
            public ContextFrame Current
            {
                get
                {
                    return m_Frames.Peek();
                }
            }

            public BinaryReader Reader
            {
                get
                {
                    // Null tells callers to fall back to their own base reader.
                    if (m_Frames.Count == 0)
                    {
                        return null;
                    }

                    return m_Frames.Peek().Reader;
                }
            }

            public BinaryWriter Writer
            {
                get
                {
                    if (m_Frames.Count == 0)
                    {
                        return null;
                    }

                    return m_Frames.Peek().Writer;
                }
            }

            private readonly Stack<ContextFrame> m_Frames = new Stack<ContextFrame>();
        }

        /// <summary>
        /// A struct, so Current hands out a copy and setting its properties does not change the
        /// stacked frame.
        /// </summary>
        internal struct ContextFrame
        {
            public MemoryStream Stream
            {
                get;
                set;
            }

            public BinaryReader Reader
            {
                get;
                set;
            }

            public BinaryWriter Writer
            {
                get;
                set;
            }

            public ICryptoProcessor CryptoProcessor
            {
                get;
                set;
            }
        }
    }
}
