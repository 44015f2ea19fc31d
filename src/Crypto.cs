/*
 * Encrypts and decrypts strings with AES under a key derived from a shared secret. Both directions
 * build the cipher through Create, so one secret always yields the same key. Encryption puts the
 * random IV that Aes.Create made in front of the ciphertext, and decryption reads it back from the
 * front, so each method only accepts the other's output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ReBot_helper
{
    /// <summary>
    /// AES with a key derived from the secret; the text is base64 of the IV followed by the cipher.
    /// </summary>
    static class Crypto
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("ReBot_helper");

        private static Aes Create(string secret)
        {
            Aes aes = Aes.Create();
            // PBKDF2 with the fixed salt and 1000 iterations; 32 bytes make a 256-bit key. The IV
            // is left as Aes.Create set it.
            aes.Key = new Rfc2898DeriveBytes(secret, Salt, 1000).GetBytes(32);
            return aes;
        }

        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            using (Aes aes = Create(sharedSecret))
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(data, 0, data.Length);
                }
                // ToArray runs after the CryptoStream is disposed, which flushes the final padded
                // block; ToArray still works on the MemoryStream after that dispose closes it.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = Create(sharedSecret))
            {
                // AES has a 128-bit block, so the first 16 bytes are the IV; data shorter than 16
                // bytes makes Array.Copy throw.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Decrypts everything after the IV; a wrong secret or altered text usually
                    // fails the padding check with a CryptographicException.
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
