namespace Slps.Engine
{
    public interface ISerializable
    {
        void Serialize(Serializer r);
    }
}
