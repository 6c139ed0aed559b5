/*
 * Rebuilds arrays, dictionaries and objects from a Deserializer's stream. Every element goes
 * through DeserializeObject, which chooses a path by declared type: primitives, including string,
 * DateTime and TimeSpan, through ReadPrimitive; IAgentObject types by creating an instance and
 * letting it read itself; arrays through ReadArray; any other type throws. Arrays and dictionaries
 * here carry a plain Int32 count, unlike ReadArray's frame-dependent length width.
 */
using System;
using System.Collections.Generic;

namespace Slps.Engine
{
    internal static class SerializationHelpers
    {
        public static T[] DeserializeArray<T>(Deserializer reader)
        {
            return DeserializeArray<T>(reader, null);
        }

        public static T[] DeserializeArray<T>(Deserializer reader, Version version)
        {
            // A negative count makes new T[length] throw OverflowException; a zero count yields an
            // empty array without reading further.
            var length = reader.ReadInt32();
            var array = new T[length];

            if (length != 0)
            {
                var type = typeof(T);

                // Tested once so each element skips the type check.
                var isPrimitive = IsPrimitive(type);

                for (var i = 0; i < length; ++i)
                {
                    var obj = DeserializeObject(reader, type, version, isPrimitive);
                    array[i] = (T)obj;
                }
            }

            return array;
        }

        public static void DeserializeDictionary(Deserializer reader, Type keyType, Type valueType, System.Collections.IDictionary dictionary)
        {
            var length = reader.ReadInt32();

            for (var i = 0; i < length; ++i)
            {
                // Keys and values alternate in the stream and are read without a version; a
                // repeated key makes Add on a Dictionary throw ArgumentException.
                var key = DeserializeObject(reader, keyType, null);
                var value = DeserializeObject(reader, valueType, null);
                dictionary.Add(key, value);
            }
        }

        public static void DeserializeBinaryCompatibleObject(
            System.IO.Stream dataStream,
            IAgentObject objectToDeserialize)
        {
            // Deserializer.Dispose does nothing, so the stream is not closed here;
            // DeserializeObjectFromBlob disposes its own MemoryStream.
            using (var reader = new Deserializer(dataStream))
            {
                objectToDeserialize.Deserialize(reader);
            }
        }

        public static void DeserializeObjectFromBlob(byte[] dataBlob, IAgentObject objectToDeserialize)
        {
            using (var ms = new System.IO.MemoryStream(dataBlob))
            {
                DeserializeBinaryCompatibleObject(ms, objectToDeserialize);
            }
        }

        public static object DeserializeObject(Deserializer reader, Type type, Version version)
        {
            var isPrimitive = IsPrimitive(type);
            return DeserializeObject(reader, type, version, isPrimitive);
        }

        public static object DeserializeObject(Deserializer reader, Type type, Version version, bool isPrimitive)
        {
            if (isPrimitive)
            {
                return reader.ReadPrimitive(type);
            }

            if (typeof(IAgentObject).IsAssignableFrom(type))
            {
                // Activator needs a public parameterless constructor; a type without one throws
                // MissingMethodException before the null check.
                var obj = Activator.CreateInstance(type) as IAgentObject;

                if (obj == null)
                {
                    throw new VerifyFailedException("Object of type [{0}] is not [{1}]", type, typeof(IAgentObject));
                }

                if (version != null)
                {
                    // The version is set before Deserialize so the object's version checks see it;
                    // objects not deriving from SerializableBase never get it.
                    var versionedObject = obj as SerializableBase;

                    if (versionedObject != null)
                    {
                        versionedObject.SetVersion(version);
                    }
                }

                obj.Deserialize(reader);

                return obj;
            }

            if (typeof(Array).IsAssignableFrom(type))
            {
                var elementType = type.GetElementType();

                return reader.ReadArray(elementType);
            }

            throw new VerifyFailedException("Can't read object of type [{0}]", type);
        }

        public static int GetSerializedTypeCode(Type type)
        {
            if (type == typeof(TimeSpan))
            {
                // TimeSpan has no TypeCode of its own (GetTypeCode gives Object), so it gets 1024,
                // outside the TypeCode range, matching the 1024 cases in StorePrimitive and
                // ReadPrimitive.
                return 1024;
            }

            return (int)Type.GetTypeCode(type);
        }

        internal static bool IsPrimitive(Type type)
        {
            return ValueTypeHelper.IsPrimitiveType(type) ||
                   type == typeof(DateTime) || type == typeof(TimeSpan);
        }
    }
}
