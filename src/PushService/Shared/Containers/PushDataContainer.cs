using System.Collections.Generic;
using Slps.Engine;

namespace Jalvavel.Agent.Core.Containers
{
    /// <summary>
    /// Push data read from a context frame: file name to file content.
    /// </summary>
    public class PushDataContainer : SerializableBase
    {
        private readonly Dictionary<string, byte[]> m_Files = new Dictionary<string, byte[]>();

        public PushDataContainer(Deserializer deserializer)
        {
            Deserialize(deserializer);
        }

        public IDictionary<string, byte[]> Files
        {
            get
            {
                return m_Files;
            }
        }

        public override void Deserialize(Deserializer deserializer)
        {
            DeserializeDictionary(deserializer, typeof(string), typeof(byte[]), m_Files);
        }
    }
}
