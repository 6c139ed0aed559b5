namespace Slps.Engine
{
    public enum CryptoDirection
    {
        Encrypt,
        Decrypt
    }
}
