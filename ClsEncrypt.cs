using System;
using System.Text;
using System.Security.Cryptography;
namespace ValraNex
{
    internal class ClsEncrypt
    {

        /// <summary>
        /// Hashes the text's bytes in the system default ANSI encoding, so the same text can hash
        /// differently on machines with different code pages. The result is 32 lowercase hex
        /// characters.
        /// </summary>
        public string getMd5Hash(string input)
        {

            // Create a new instance of the MD5 object.
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // x2 pads each byte to two digits, keeping the string length fixed.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// The comparison ignores case, so an uppercase stored hash still matches. A null hash
        /// never matches.
        /// </summary>
        public bool verifyMd5Hash(string input, string hash)
        {

            // Hash the input.
            string hashOfInput = getMd5Hash(input);

            // Create a StringComparer an compare the hashes.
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
