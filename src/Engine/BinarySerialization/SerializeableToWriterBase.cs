/*
 * Adds the write side to SerializableBase: subclasses implement Serialize, and GetDataBlob,
 * WriteToStream and Clone run it through CalculatorHelper. SerializeVersion writes the version as
 * a string, taken from the object's effective Version in compatibility mode and from the getter's
 * current version otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Slps.Engine
{
    public abstract class SerializeableToWriterBase : SerializableBase, ISerializable
    {
        #region "realize serialize"

        public abstract void Serialize(Serializer r);

        protected void SerializeVersion(
            Serializer r)
        {
            if (r.UseKeepCompatibility)
            {
                StoreVersion(r, Version);
                return;
            }

            StoreVersion(r, VersionGetter());
        }

        protected static void StoreCollection(Serializer r, IDictionary dictionary)
        {
            CalculatorHelper.StoreDictionary(r, dictionary);
        }

        protected static void StoreCollection(Serializer r, ICollection collection)
        {
            CalculatorHelper.StoreAgentCollection(r, collection);
        }

        protected bool IsVersionBuildAtLeast(Serializer r, int verBuild)
        {
            if (this.Version.Build >= verBuild)
            {
                return true;
            }

            return false;
        }

        protected bool IsVersionAtLeast(Serializer r, Version version)
        {
            if (this.Version >= version)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region "save to binary"
        private static void StoreVersion(Serializer r, Version version)
        {
            r.StorePrimitive(version.ToString());
        }

        public virtual object Clone()
        {
            // Clone round-trips through bytes: it serializes this object and passes the blob to a
            // constructor of the same type taking byte[], so the subclass needs one or Activator
            // throws MissingMethodException.
            return Activator.CreateInstance(GetType(), GetDataBlob());
        }

        public byte[] GetDataBlob()
        {
            return CalculatorHelper.Serialize(this);
        }

        public void WriteToStream(Stream dataStream)
        {
            CalculatorHelper.Serialize(dataStream, this);
        }

        #endregion
    }
}
