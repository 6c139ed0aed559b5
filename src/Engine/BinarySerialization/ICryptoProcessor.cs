namespace Slps.Engine
{
    public interface ICryptoProcessor
    {
        byte[] Process(byte[] data);
    }
}
