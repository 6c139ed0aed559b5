using System.Security.Cryptography;

namespace Slps.Engine
{
    internal static class KeyDerivation
    {
        public static byte[] DeriveKey(byte[] secret)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(secret);
            }
        }
    }
}
