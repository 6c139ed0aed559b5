using System;
using System.Security.Cryptography;

namespace Slps.Engine
{
    /// <summary>
    /// AES-CBC with PKCS7 padding; the IV is written before the ciphertext.
    /// </summary>
    internal class SymmetricCryptoProcessor : ICryptoProcessor
    {
        private readonly byte[] m_Key;
        private readonly CryptoDirection m_Direction;

        public SymmetricCryptoProcessor(byte[] key, CryptoDirection direction)
        {
            m_Key = key;
            m_Direction = direction;
        }

        public byte[] Process(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = m_Key;
                var ivLength = aes.BlockSize / 8;

                if (m_Direction == CryptoDirection.Encrypt)
                {
                    aes.GenerateIV();
                    using (var encryptor = aes.CreateEncryptor())
                    {
                        var cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                        var result = new byte[ivLength + cipher.Length];
                        Buffer.BlockCopy(aes.IV, 0, result, 0, ivLength);
                        Buffer.BlockCopy(cipher, 0, result, ivLength, cipher.Length);
                        return result;
                    }
                }

                var iv = new byte[ivLength];
                Buffer.BlockCopy(data, 0, iv, 0, ivLength);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                }
            }
        }
    }
}
