/*
 * Writes the binary format that Deserializer reads. CalculatorHelper dispatches objects to
 * primitives, self-serializing objects or arrays, and writes collections and dictionaries as a
 * count followed by their items. Serializer writes primitives with a BinaryWriter, either into its
 * base stream or, after PushContextFrame, into a nested memory stream. PopContextFrame takes that
 * nested data, optionally passes it through a crypto processor, and writes it to the enclosing
 * level as a length-prefixed byte array. Frames therefore nest and must be popped in reverse
 * order; Dispose pops one open frame and then flushes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Slps.Engine
{
    internal static class CalculatorHelper
    {
        /// <summary>
        /// Writes an Int32 count, then each item with no type tag, so the reader must know the
        /// element type; SerializationHelpers.DeserializeArray reads this layout.
        /// </summary>
        public static void StoreAgentCollection(Serializer s, ICollection collection)
        {
            s.StorePrimitive(collection.Count);

            foreach (var item in collection)
            {
                StoreObject(s, item);
            }
        }
        
        public static void StoreDictionary(Serializer s, IDictionary dictionary)
        {
            s.StorePrimitive(dictionary.Count);
            // Only Dictionary<string, byte[]> is accepted; any other dictionary makes this cast
            // throw InvalidCastException after the count has already been written.
            var d = (Dictionary<string, byte[]>)dictionary;

            // Sorting by key without regard to case makes the output independent of insertion
            // order, except between keys that differ only in case; e.g. keys "b" and "A" are
            // written A, then b.
            foreach (var kv in d.OrderBy(kv => kv.Key, StringComparer.OrdinalIgnoreCase))
            {
                StoreObject(s, kv.Key);
                StoreObject(s, kv.Value);
            }
        }

        public static void Serialize(Stream stream, ISerializable serializable)
        {
            // Disposing the Serializer pops one open frame and flushes, so the data reaches the
            // stream before the caller uses it.
            using (var s = new Serializer(stream))
            {
                serializable.Serialize(s);
            }
        }

        public static byte[] Serialize(ISerializable serializable)
        {
            using (var stream = new MemoryStream())
            {
                Serialize(stream, serializable);
                // Runs after the inner Serialize has disposed its Serializer, so the writer's
                // buffered bytes are already in the stream.
                return stream.ToArray();
            }
        }

        public static void StoreObject(Serializer serializer, object o)
        {
            if (o == null)
            {
                throw new ArgumentNullException("oObj", "Can't be null");
            }

            if (SerializationHelpers.IsPrimitive(o.GetType()))
            {
                serializer.StorePrimitive(o);
                return;
            }

            var agent = o as ISerializable;
            if (agent != null)
            {
                agent.Serialize(serializer);
                return;
            }

            var array = o as Array;
            if (array != null)
            {
                // Arrays go through StoreArray, whose length prefix width follows
                // VStackLengthSize; their elements must be primitive types.
                serializer.StoreArray(array, array.GetType().GetElementType());
                return;
            }

            throw new VerifyFailedException("Can't write object [{0}]", o);
        }
    }

    /// <summary>
    /// Represents a serializer able to write serialized data to a stream.
    /// </summary>
    public class Serializer : ContextStackFrame, IDisposable
    {
        private readonly BinaryWriter m_BinaryWriter;

        #region "init"
        /// <summary>
        /// Initializes a new instance of the Serializer class.
        /// </summary>
        public Serializer(): this(new MemoryStream())
        {
        }

        /// <summary>
        /// Initializes a new instance of the Serializer class.
        /// </summary>
        /// <param name="stream">A stream to which the serialized data will be written.</param>
        public Serializer(Stream stream)
        {
            this.m_BinaryWriter = new BinaryWriter(stream);
        }
        #endregion

        #region "stack operations"

        /// <summary>
        /// Later writes go to a new in-memory stream until PopContextFrame; the processor, if any,
        /// is applied to the whole frame's bytes at pop time.
        /// </summary>
        public void PushContextFrame(ICryptoProcessor cryptoProcessor)
        {
            var ms = new MemoryStream();

            m_ContextFrameStack.PushWriteContextFrame(new BinaryWriter(ms), cryptoProcessor, ms);
        }

        public void PushContextFrame()
        {
            PushContextFrame(null);
        }

        public void PopContextFrame()
        {
            // data must be flushed before we can close it
            m_ContextFrameStack.Current.Writer.Flush();

            // extract data from buffer
            var objectData = ToByteArray(m_ContextFrameStack.Current.Stream);

            // Read before popping, because the pop discards the frame.
            var cryptoProcessor = m_ContextFrameStack.Current.CryptoProcessor;

            if (cryptoProcessor != null)
            {
                objectData = cryptoProcessor.Process(objectData);
            }

            // Popping closes the frame's stream and makes the enclosing frame's writer, or the
            // base writer, current, so the StoreArray below writes the frame's bytes one level
            // out.
            m_ContextFrameStack.PopContextFrame();

            // store actual context-record data
            StoreArray(objectData, typeof(byte));
        }

        /// <summary>
        /// GetBuffer can be longer than the data written, so only stream.Length bytes are copied.
        /// </summary>
        static byte[] ToByteArray(MemoryStream stream)
        {
            var data = new byte[stream.Length];

            Array.Copy(stream.GetBuffer(), 0, data, 0, stream.Length);

            return data;
        }

        public BinaryWriter BinaryWriter
        {
            get
            {
                return SerializationIoWriter;
            }
        }


        public void WriteByteArrayToContextFrame(byte[] dataBytes)
        {
            StoreArray(dataBytes, typeof(byte));
        }
        #endregion


        #region "write data members"

        /// <summary>
        /// Serializes an array.
        /// </summary>
        /// <param name="arrayOfBytes">The array to serialize.</param>
        public void StoreBlob(byte[] arrayOfBytes)
        {
            this.StoreArray(arrayOfBytes, typeof(byte));
        }

        /// <summary>
        /// Serializes an array.
        /// </summary>
        /// <param name="elementType">The type of the elements in the array to serialize.</param>
        /// <param name="arrayToStore">The array to serialize.</param>
        public void StoreArray(Array arrayToStore, Type elementType)
        {
            // The length prefix width follows VStackLengthSize to match Deserializer.ReadArray;
            // for widths 1 and 2 the count is cast down, so it must fit a byte or a short for the
            // reader to get it back.
            int count = arrayToStore.Length;

            switch (VStackLengthSize)
            {
                case 1:
                    BinaryWriter.Write((byte)count);
                    break;

                case 2:
                    BinaryWriter.Write((short)count);
                    break;

                case 4:
                    BinaryWriter.Write(count);
                    break;

                default:
                    {
                        throw new VerifyFailedException("Invalid object length size {0}", VStackLengthSize);
                    }
            }

            // Byte arrays are written in one call, which requires arrayToStore to really be
            // byte[]; other arrays are written element by element with no type tags.
            if (elementType == typeof(byte)) // array is bytes so use binary dump
            {
                BinaryWriter.Write((byte[]) arrayToStore);
            }
            else
            {
                for (var i = 0; i < count; i++)
                {
                    object o = arrayToStore.GetValue(i);
                    StorePrimitive(o, elementType);
                }
            }
        }

        /// <summary>
        /// Writes a fixed Int32 count whatever VStackLengthSize is, and takes each element's type
        /// from its runtime value, so a null element throws NullReferenceException at GetType.
        /// </summary>
        public void Store(Array arrayToStore)
        {
            int count = arrayToStore.Length;
            BinaryWriter.Write(count);

            for (var i = 0; i < count; i++)
            {
                object o = arrayToStore.GetValue(i);
                StorePrimitive(o, o.GetType());
            }
        }

        /// <summary>
        /// Serializes an object as a primitive type.
        /// </summary>
        /// <param name="valueObject">The primitive object to serialize.</param>
        public void StorePrimitive(object valueObject)
        {
            if (valueObject == null)
            {
                throw new VerifyFailedException("Value can't be null");
            }

            StorePrimitive(valueObject, valueObject.GetType());
        }

        /// <summary>
        /// Serializes an object as a primitive type.
        /// </summary>
        /// <param name="valueObject">The primitive object to serialize.</param>
        public void StorePrimitive(object valueObject, Type valueType)
        {
            long ticks;

            // The type code chooses the unboxing cast, so valueObject must be boxed as exactly
            // valueType; a boxed int with valueType long, for example, throws
            // InvalidCastException.
            var serializationTypeCode = SerializationHelpers.GetSerializedTypeCode(valueType);
            switch (serializationTypeCode)
            {
                case (int)TypeCode.Boolean:
                    BinaryWriter.Write((Boolean) valueObject);
                    break;

                case (int)TypeCode.Byte:
                    BinaryWriter.Write((Byte) valueObject);
                    break;

                case (int)TypeCode.Char:
                    BinaryWriter.Write((Char) valueObject);
                    break;

                case (int)TypeCode.Decimal:
                    // Decimal is stored as the four 32-bit parts from GetBits, in the order
                    // ReadPrimitive passes back to new decimal(int[]).
                    var bits = decimal.GetBits((Decimal) valueObject);
                    for (var i = 0; i < 4; i++)
                    {
                        BinaryWriter.Write(bits[i]);
                    }

                    break;

                case (int)TypeCode.Double:
                    BinaryWriter.Write((Double) valueObject);
                    break;

                case (int)TypeCode.Int16:
                    BinaryWriter.Write((Int16) valueObject);
                    break;

                case (int)TypeCode.Int32:
                    BinaryWriter.Write((Int32) valueObject);
                    break;

                case (int)TypeCode.Int64:
                    BinaryWriter.Write((Int64) valueObject);
                    break;

                case (int)TypeCode.SByte:
                    BinaryWriter.Write((SByte) valueObject);
                    break;

                case (int)TypeCode.Single:
                    BinaryWriter.Write((Single) valueObject);
                    break;

                case (int)TypeCode.String:
                    if (valueObject == null)
                    {
                        BinaryWriter.Write(string.Empty);
                    }
                    else
                    {
                        // BinaryWriter prefixes the string with its UTF-8 byte length as a 7-bit
                        // encoded integer, the form BinaryReader.ReadString expects.
                        BinaryWriter.Write((String)valueObject);
                    }

                    break;

                case (int)TypeCode.UInt16:
                    BinaryWriter.Write((UInt16) valueObject);
                    break;

                case (int)TypeCode.UInt32:
                    BinaryWriter.Write((UInt32) valueObject);
                    break;

                case (int)TypeCode.UInt64:
                    BinaryWriter.Write((UInt64) valueObject);
                    break;

                case (int)TypeCode.DateTime:
                    // Only Ticks is stored, so the DateTime's Kind is lost and the reader gets
                    // Unspecified.
                    ticks = ((DateTime)valueObject).Ticks;
                    BinaryWriter.Write(ticks);
                    break;

                case 1024: // serialized type code of TimeSpan
                    ticks = ((TimeSpan)valueObject).Ticks;
                    BinaryWriter.Write(ticks);
                    break;

                default:
                    // Any other code, including Object, DBNull and Empty, ends here.
                    throw new VerifyFailedException("Type [{0}] is not a primitive type", valueType);
            }
        }

        /// <summary>
        /// Serializes an object as type opaque.
        /// </summary>
        /// <param name="valueObject">The primitive object to serialize.</param>
        public void StoreOpaque(object valueObject)
        {
            // Writes the Int32 type code and then the value, the layout ReadObjectFromOpaque
            // reads; e.g. the double 1.5 becomes code 14 followed by 8 bytes.
            this.StorePrimitive(SerializationHelpers.GetSerializedTypeCode(valueObject.GetType()));
            this.StorePrimitive(valueObject);
        }

        public void Dispose()
        {
            // Pops at most one open frame, writing its bytes to the level below before the flush;
            // callers with more frames open pop the rest themselves.
            if (m_ContextFrameStack.Writer != null)
            {
                PopContextFrame();
            }

            // Only flushes; the base writer and the caller's stream stay open.
            m_BinaryWriter.Flush();
        }

        /// <summary>
        /// One fixed key is used, so nested calls count up and each needs a matching
        /// DontKeepCompatibility before UseKeepCompatibility turns false.
        /// </summary>
        public void KeepCompatibility()
        {
            KeepBinaryCompatibility("KeepBinaryCompatibility");
        }

        public void DontKeepCompatibility()
        {
            DontKeepBinaryCompatibility("KeepBinaryCompatibility");
        }

        public bool UseKeepCompatibility
        {
            get { return UseKeepBinaryCompatibility("KeepBinaryCompatibility"); }
        }

        /// <summary>
        /// While a frame is pushed, every write lands in that frame's memory stream rather than the
        /// caller's stream.
        /// </summary>
        private BinaryWriter SerializationIoWriter
        {
            get
            {
                return m_ContextFrameStack.Writer ?? this.m_BinaryWriter;
            }
        }
        #endregion
    }
}
