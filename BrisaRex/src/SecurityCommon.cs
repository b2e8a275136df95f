using System;
using System.Security.Cryptography;
using System.Text;

namespace BrisaRex
{
    /// <summary>
    /// The protocol's own encoding, shared by client and server: the "omwdata" request header,
    /// encrypted configuration values and setup barcodes go through EncryptValue/DecryptValue, and
    /// passwords are sent as GenerateHash values.
    /// </summary>
    /// <remarks>
    /// EncryptValue is AES-256 (CBC, PKCS7) with a key derived by PBKDF2-SHA256 from a constant
    /// passphrase; a new random IV is put in front of the cipher text and the whole is Base64.
    /// GenerateHash is SHA-256 of the UTF-8 text as upper-case hex. Null or empty values pass
    /// through unchanged.
    /// </remarks>
    public static class SecurityCommon
    {
        private const string Passphrase = "BrisaRex.OMW.Protocol";

        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("BrisaRex.SecurityCommon");

        private static readonly byte[] Key = Rfc2898DeriveBytes.Pbkdf2(Passphrase, Salt, 10000, HashAlgorithmName.SHA256, 32);

        /// <summary>
        /// Encrypts a value; each call gives a different text for the same value.
        /// </summary>
        public static string EncryptValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// Reverses EncryptValue. Text that EncryptValue did not produce throws a FormatException
        /// or CryptographicException.
        /// </summary>
        public static string DecryptValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            byte[] data = Convert.FromBase64String(value);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                byte[] plain = aes.DecryptCbc(new ReadOnlySpan<byte>(data, iv.Length, data.Length - iv.Length), iv);
                return Encoding.UTF8.GetString(plain);
            }
        }

        /// <summary>
        /// One-way hash; the same value always gives the same hash.
        /// </summary>
        public static string GenerateHash(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(value)));
        }
    }
}
