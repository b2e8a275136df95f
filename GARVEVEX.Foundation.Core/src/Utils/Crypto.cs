/*
 * Hashes text with SHA-1 or SHA-256 and returns the digest as Base64, not hex, which gives 28 or
 * 44 characters; null or empty text returns an empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class Crypto
    {
        public static string CalculateSHA1(string text) => CalculateHash(text, false);
        public static string CalculateSHA256(string text) => CalculateHash(text, true);

        private static string CalculateHash(string text, bool useSHA256)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // The bytes come from Encoding.Default, so the hash of non-ASCII text depends on
                // that platform encoding.
                byte[] bytes = Encoding.Default.GetBytes(text);
                using var hasher = CreateHasher(useSHA256);
                return Convert.ToBase64String(hasher.ComputeHash(bytes));
            }
            return "";
        }

        private static HashAlgorithm CreateHasher(bool useSHA256)
        {
            if (useSHA256)
                return new SHA256CryptoServiceProvider();
            
            return new SHA1CryptoServiceProvider();
        }
    }
}
