/*
 * Reads push operation data from a blob during construction: a version string, the push tag type
 * name, and then a frame decrypted with a key derived from that name's ASCII bytes. The frame
 * holds the initial snapshot followed by the file data. The name has to be read before the frame
 * because the key depends on it.
 */
using System.Text;
using Jalvavel.Agent.Core.Containers;
using Slps.Engine;

namespace Jalvavel.Agent.PushService
{
    public class PushOperationsParameters : SerializableBase
    {
        private PushDataContainer m_FileData;
        private PushDataContainer m_InitialSnapshot;
        internal const int MaxFlagsLength = 2048;
        internal const int MaxFilenameSizeLength = 2048;

        public PushOperationsParameters(byte[] dataBlob)
        {
            ReadFromBlob(dataBlob);
        }

        public PushDataContainer InitialSnapshot
        {
            get
            {
                return m_InitialSnapshot;
            }
        }

        public PushDataContainer FileData
        {
            get
            {
                return m_FileData;
            }
        }


        internal string PushTagTypeName
        {
            get;
            private set;
        }

        public override void Deserialize(Deserializer deserializer)
        {
            ReadVersion(deserializer);
            PushTagTypeName = deserializer.ReadString();

            // Both containers read through the decrypted frame's reader; popping afterwards
            // returns reading to the outer stream.
            deserializer.ReadContextFrame(CreateCryptoProcessor(CryptoDirection.Decrypt));

            m_InitialSnapshot = new PushDataContainer(deserializer);
            m_FileData = new PushDataContainer(deserializer);

            deserializer.PopReadContextFrame();
        }

        private ICryptoProcessor CreateCryptoProcessor(CryptoDirection direction)
        {
            return new SymmetricCryptoProcessor(KeyDerivation.DeriveKey(GetNameBytes(PushTagTypeName)), direction);
        }

        private static byte[] GetNameBytes(string name)
        {
            // Encoding.ASCII turns non-ASCII characters into '?', so names that differ only there
            // derive the same key.
            return Encoding.ASCII.GetBytes(name);
        }
    }
}
