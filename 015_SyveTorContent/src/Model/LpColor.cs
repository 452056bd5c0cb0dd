/*
 * Immutable RGB color built from components, a byte array or a hex string. A four-byte array keeps
 * its first byte in a private field and fills R, G and B from the rest.
 */
using System;
using System.Linq;

namespace SyveTor.Content.Model
{
    [Serializable]
    public class LpColor
    {
        private readonly byte bs;
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public LpColor(byte[] bytes)
        {
            // With FF102030, R is 0x10, G is 0x20 and B is 0x30. A shorter array leaves missing
            // components at zero, and bytes past the third are ignored.
            if (bytes.Length == 4)
                for (var i = 0; i < bytes.Length; i++)
                    switch (i)
                    {
                        case 0:
                            bs = bytes[i];
                            break;
                        case 1:
                            R = bytes[i];
                            break;
                        case 2:
                            G = bytes[i];
                            break;
                        case 3:
                            B = bytes[i];
                            break;
                    }
            else
                for (var i = 0; i < bytes.Length; i++)
                    switch (i)
                    {
                        case 0:
                            R = bytes[i];
                            break;
                        case 1:
                            G = bytes[i];
                            break;
                        case 2:
                            B = bytes[i];
                            break;
                    }
        }

        /// <summary>
        /// Reads two hex digits per byte from index 0, so "102030" becomes the bytes 16, 32 and 48.
        /// </summary>
        public LpColor(string hex) :
            this((from x in Enumerable.Range(0, hex.Length) where x % 2 == 0 select Convert.ToByte(hex.Substring(x, 2), 16)).ToArray())
        {
        }

        public LpColor(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}
