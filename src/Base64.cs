/*
 * Converts text to and from Base64 through the given encoding; Decode restores the text only when
 * given the encoding that Encode used.
 */
using System;
using System.Text;

namespace RALVOTO_Class
{
    public static class Base64
    {
        public static string Encode(Encoding encoding, string text)
        {
            return Convert.ToBase64String(encoding.GetBytes(text));
        }

        public static string Decode(Encoding encoding, string encoded)
        {
            return encoding.GetString(Convert.FromBase64String(encoded));
        }
    }
}
