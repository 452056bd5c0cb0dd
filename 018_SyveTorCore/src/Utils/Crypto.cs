using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// The body coding of requests sent with Encrypted set (marked Content-Type gzip) and of their
    /// replies: gzip, the request body carried as Base64 text.
    /// </summary>
    public static class Crypto
    {
        public static string Encrypt(string text)
        {
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    gzip.Write(bytes, 0, bytes.Length);
                }

                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static byte[] Decrypt(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
