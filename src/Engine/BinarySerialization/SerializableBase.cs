/*
 * Base for objects read from the binary format: ReadFromStream and ReadFromBlob hand the object to
 * a Deserializer that calls the subclass's Deserialize. Version is whatever ReadVersion or
 * SetVersion stored, falling back to the getter, which by default returns
 * VersionManagement.CurrentVersion. The IsVersion helpers compare against that effective version,
 * so Deserialize should call ReadVersion before branching on them.
 */
using System;
using System.Collections;
using System.IO;

namespace Slps.Engine
{
    public abstract class SerializableBase : IAgentObject
    {
        public abstract void Deserialize(Deserializer r);

        #region "Versioned"
        private Version m_Version;
        private VersionGetterHandler m_VersionGetter;


        public SerializableBase()
            : base()
        {
            m_VersionGetter = () => VersionManagement.CurrentVersion;
        }

        public void ReadFromStream(Stream dataStream)
        {
            SerializationHelpers.DeserializeBinaryCompatibleObject(dataStream, this);
        }

        public void ReadFromBlob(byte[] dataBytes)
        {
            SerializationHelpers.DeserializeObjectFromBlob(dataBytes, this);
        }

        public Version Version
        {
            get
            {
                // Until m_Version is assigned, every read calls the getter again.
                return m_Version ?? m_VersionGetter();
            }
        }

        public VersionGetterHandler VersionGetter
        {
            get { return m_VersionGetter; }
            private set { m_VersionGetter = value; }
        }

        public void SetVersion(Version version)
        {
            m_Version = version;
        }

        protected Version ReadVersion(Deserializer r)
        {
            var sVer = r.ReadString();
            // The Version constructor throws when the text read is not a parsable version.
            m_Version = new Version(sVer);

            return m_Version;
        }

        protected static T[] DeserializeArray<T>(Deserializer r)
        {
            return SerializationHelpers.DeserializeArray<T>(r);
        }

        protected static void DeserializeDictionary(Deserializer r, Type keyType, Type valueType, IDictionary dictionary)
        {
            SerializationHelpers.DeserializeDictionary(r, keyType, valueType, dictionary);
        }

        protected bool IsVersionBuildAtLeast(int minBuild)
        {
            // Build is -1 for a two-part version, so e.g. 4.1 fails any minBuild of 0 or more.
            return Version.Build >= minBuild;
        }

        protected bool IsVersionAtLeast(Version minVersion)
        {
            return !(Version < minVersion);
        }
        #endregion

        public delegate Version VersionGetterHandler();
    }
}
