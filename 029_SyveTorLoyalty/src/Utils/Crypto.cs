/*
 * Extension methods that turn an int into Base64 text of its four BitConverter bytes and back, so
 * LpDecryptInt(LpEncryptInt(n)) returns n on the same machine.
 */
using System;

namespace SyveTor.Loyalty.Utils
{
    public static class Crypto
    {
        public static string LpEncryptInt(this int value)
        {
            byte[] valueBuffer = BitConverter.GetBytes(value);
            return Convert.ToBase64String(valueBuffer);
        }

        public static int LpDecryptInt(this string value)
        {
            byte[] valueBuffer = Convert.FromBase64String(value);
            return BitConverter.ToInt32(valueBuffer, 0);
        }
    }
}
