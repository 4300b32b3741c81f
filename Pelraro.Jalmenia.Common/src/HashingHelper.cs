using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Pelraro.Jalmenia.Common
{
    public static class HashingHelper
    {
        /// <summary>
        /// Hashes the input string using SHA256 algorithm
        /// </summary>
        /// <param name="source">string to hash</param>
        /// <returns>hashed string</returns>
        public static string GetHash(string source)
        {
            string hashedResult = string.Empty;
            // Create a SHA256   
            using (SHA256 sha256Hash = SHA256.Create())
            {
                hashedResult = GetHash(sha256Hash, source);
            }
            return hashedResult;
        }

        /// <summary>
        /// Verify a hash against a string.
        /// </summary>
        /// <param name="source">source string to hash</param>
        /// <param name="expectedHash">hash value to verify</param>
        /// <returns>true if the verify succeeds</returns>
        public static bool VerifyHash(string source, string expectedHash)
        {
            bool verifyingResult = false;
            // Create a SHA256   
            using (SHA256 sha256Hash = SHA256.Create())
            {
                verifyingResult = VerifyHash(sha256Hash, source, expectedHash);
            }
            return verifyingResult;
        }

        private static string GetHash(HashAlgorithm hashAlgorithm, string input)
        {
            // Convert the input string to a byte array and compute the hash.  
            byte[] data = hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes  
            // and create a string.  
            var sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // "x2" turns each byte into two lower-case hex digits, so 0x0A becomes "0a".
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.  
            return sBuilder.ToString();
        }

        // Verify a hash against a string. 
        private static bool VerifyHash(HashAlgorithm hashAlgorithm, string input, string hash)
        {
            // Hash the input.  
            string hashOfInput = GetHash(hashAlgorithm, input);

            // Create a StringComparer an comare the hashes.  
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
