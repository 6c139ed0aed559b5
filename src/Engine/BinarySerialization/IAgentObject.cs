namespace Slps.Engine
{
    public interface IAgentObject
    {
        void Deserialize(Deserializer r);
    }
}
