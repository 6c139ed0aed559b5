using System;
using System.IO;

namespace Slps.Engine
{
    /// <summary>
    /// Represents a deserializer able to read serialized data from a stream.
    /// </summary>
    public sealed class Deserializer : ContextStackFrame, IDisposable
    {
        private readonly BinaryReader m_BinaryReader;

        #region "init"

        /// <summary>
        /// Initializes a new instance of the Deserializer class.
        /// </summary>
        /// <param name="blob">A byte array containing the serialized data.</param>
        public Deserializer(byte[] blob)
            : this(new MemoryStream(blob))
        {
        }

        private const int MaximumArrayLength = 1048576;
        /// <summary>
        /// Initializes a new instance of the Deserializer class.
        /// </summary>
        /// <param name="stream">A stream containing the serialized data.</param>
        public Deserializer(Stream stream)
        {
            m_BinaryReader = new BinaryReader(stream);
        }

        #endregion

        #region "stack operations"

        public byte[] ReadContextFrame()
        {
            return ReadContextFrame(null);
        }

        public byte[] ReadContextFrame(ICryptoProcessor cryptoProcessor)
        {
            // datalength
            var byteArray = (byte[])ReadArray(typeof(byte));

            if (cryptoProcessor != null)
            {
                byteArray = cryptoProcessor.Process(byteArray);
            }

            var ms = new MemoryStream(byteArray);

            m_ContextFrameStack.PushReadContextFrame(new BinaryReader(ms), cryptoProcessor, ms);

            return byteArray;
        }

        public void PopReadContextFrame()
        {
            m_ContextFrameStack.PopContextFrame();
        }

        public BinaryReader BinaryReader
        {
            get
            {
                return DeserializationIoReader;
            }
        }

        public Stream BaseStream
        {
            get
            {
                return BinaryReader.BaseStream;
            }
        }
        #endregion

        #region "read data members"

        /// <summary>
        /// Reads an array from the serialized data.
        /// </summary>
        /// <returns>An array containing the serialized data.</returns>
        public byte[] ReadBlob()
        {
            return (byte[]) ReadArray(typeof (byte));
        }

        /// <summary>
        /// Reads an array of a specified type from the serialized data.
        /// </summary>
        /// <param name="elementType">The expected type of array elements.</param>
        /// <returns>An array containing the serialized data.</returns>
        public Array ReadArray(Type elementType)
        {
            Array array;

            int arrayLength = 0;

            var reader = DeserializationIoReader;

            switch (VStackLengthSize)
            {
                case 1:
                    arrayLength = reader.ReadByte();
                    break;

                case 2:
                    arrayLength = reader.ReadInt16();
                    break;

                case 4:
                    {
                        arrayLength = reader.ReadInt32();
                        break;
                    }

                default:
                    throw new VerifyFailedException("Invalid object length size {0}", VStackLengthSize);
            }

            if (arrayLength < 0 || arrayLength > MaximumArrayLength)
            {
                throw new VerifyFailedException("Invalid input data stream (" + arrayLength + " exceeds limit of " +
                    MaximumArrayLength + ")");
            }

            array = Array.CreateInstance(elementType, arrayLength);

            if (elementType == typeof(byte))
            {
                // array is bytes

                for (int read = 0, count; read < arrayLength; read += count)
                {
                    count = reader.Read((byte[])array, read, arrayLength - read);
                    if (count == 0)
                    {
                        throw new EndOfStreamException();
                    }
                }
            }
            else
            {
                for (var i = 0; i < arrayLength; i++)
                {
                    var obj = ReadPrimitive(elementType);
                    array.SetValue(obj, i);
                }
            }

            return array;
        }

        /// <summary>
        /// Reads an object from the serialized data. Note the object must have been serialized as type opaque,
        /// in order to retrieve the type of the object first.
        /// </summary>
        /// <returns>The object read from the serialized data.</returns>
        public object ReadObjectFromOpaque()
        {
            var serializedTypeCodeObject = ReadPrimitive(typeof(int));
            if (serializedTypeCodeObject == null || !(serializedTypeCodeObject is int))
            {
                throw new VerifyFailedException("Fatal: failed to read TypeCode value");
            }

            var serializedTypeCode = (int)serializedTypeCodeObject;

            return ReadPrimitive(serializedTypeCode);
        }

        /// <summary>
        /// Reads a primitive object from the serialized data.
        /// </summary>
        /// <param name="elementType">The expected primitive type.</param>
        /// <returns>The object read from the serialized data.</returns>
        public object ReadPrimitive(Type elementType)
        {
            var typeCode = SerializationHelpers.GetSerializedTypeCode(elementType);

            return ReadPrimitive(typeCode);
        }

        /// <summary>
        /// Reads a primitive object from the serialized data.
        /// </summary>
        /// <param name="serializedTypeCode">The expected primitive type code.</param>
        /// <returns>The object read from the serialized data.</returns>
        public object ReadPrimitive(int serializedTypeCode)
        {
            switch (serializedTypeCode)
            {
                case (int)TypeCode.Boolean:
                    return BinaryReader.ReadBoolean();

                case (int)TypeCode.Byte:
                    return BinaryReader.ReadByte();

                case (int)TypeCode.Char:
                    return BinaryReader.ReadChar();

                case (int)TypeCode.Decimal:
                    var bits = new int[4];
                    bits[0] = BinaryReader.ReadInt32();
                    bits[1] = BinaryReader.ReadInt32();
                    bits[2] = BinaryReader.ReadInt32();
                    bits[3] = BinaryReader.ReadInt32();
                    return new decimal(bits);

                case (int)TypeCode.Double:
                    return BinaryReader.ReadDouble();

                case (int)TypeCode.Int16:
                    return BinaryReader.ReadInt16();

                case (int)TypeCode.Int32:
                    return BinaryReader.ReadInt32();

                case (int)TypeCode.Int64:
                    return BinaryReader.ReadInt64();

                case (int)TypeCode.SByte:
                    return BinaryReader.ReadSByte();

                case (int)TypeCode.Single:
                    return BinaryReader.ReadSingle();

                case (int)TypeCode.String:
                    return BinaryReader.ReadString();

                case (int)TypeCode.UInt16:
                    return BinaryReader.ReadUInt16();

                case (int)TypeCode.UInt32:
                    return BinaryReader.ReadUInt32();

                case (int)TypeCode.UInt64:
                    return BinaryReader.ReadUInt64();

                case (int)TypeCode.DateTime:
                    {
                        var ticks = BinaryReader.ReadInt64();
                        return new DateTime(ticks);
                    }

                case 1024: // serialized type code of TimeSpan
                    return new TimeSpan(BinaryReader.ReadInt64());
            }

            throw new VerifyFailedException("Invalid TypeCode [{0}]", serializedTypeCode);
        }

        public bool ReadBool()
        {
            return BinaryReader.ReadBoolean();
        }

        public string ReadString()
        {
            return BinaryReader.ReadString();
        }

        public int ReadInt32()
        {
            return BinaryReader.ReadInt32();
        }

        public uint ReadUInt32()
        {
            return BinaryReader.ReadUInt32();
        }

        public byte ReadByte()
        {
            return BinaryReader.ReadByte();
        }

        public byte[] ReadBytes(int countOfBytes)
        {
            return BinaryReader.ReadBytes(countOfBytes);
        }

        public Guid ReadGuid()
        {
            return new Guid(ReadBlob());
        }

        public TimeSpan ReadTimeSpan()
        {
            return (TimeSpan)ReadPrimitive(typeof(TimeSpan));
        }

        public DateTime ReadDateTime()
        {
            return (DateTime)ReadPrimitive(typeof(DateTime));
        }

        public void Dispose()
        {
        }

        private BinaryReader DeserializationIoReader
        {
            get
            {
                return m_ContextFrameStack.Reader ?? m_BinaryReader;
            }
        }
        #endregion
    }
}
