/*
 * Converts text to Base64 through its UTF-8 bytes, and Base64 back to text the same way, so
 * DecodeFrom64 reverses EncodingTo64.
 */
using System;
using System.Text;

namespace Settings.Helpers
{

    /// <summary>
    /// Encodes and Decodes Base64
    /// </summary>
    public class Base64Converter
    {

        /// <summary>
        /// Encodes a string to base 64 string
        /// </summary>
        public static string EncodingTo64(string toEncode)
        {

            Encoding utf8 = Encoding.UTF8;
            byte[] encodedBytes = utf8.GetBytes(toEncode);
            // For example, "Hi" gives bytes 0x48 0x69, which encode to "SGk=".
            return Convert.ToBase64String(encodedBytes);
        }

        /// <summary>
        /// Decodes a base 64 string to string
        /// </summary>
        public static string DecodeFrom64( string encodedData)
        {
            // Null or malformed Base64 input throws here, and nothing catches it.
            var encodedDataAsBytes = Convert.FromBase64String(encodedData); Encoding utf8 = Encoding.UTF8;
            return utf8.GetString(encodedDataAsBytes);
        }
    }
}
