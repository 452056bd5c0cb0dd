/*
 * Marks a save that failed because storage is full, detected by checking an IOException's error
 * code.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace SyveTor.Base.Exceptions
{
    public class FullStorageException : CacheException
    {
        public FullStorageException(string message) : base(message)
        {
            
        }

        public static void ThrowIfStorageIsFull(IOException e)
        {
            // Keeps the low 16 bits of the HRESULT. For example, 0x80070070 becomes 0x70, which
            // matches the second code and throws.
            var errorCode = Marshal.GetHRForException(e) & 0x0000FFFF;
            // When neither code matches, the method returns normally and the caller wraps the
            // exception itself.
            if (errorCode == 0x27 || errorCode == 0x70)
            {
                throw new FullStorageException("Cannot save object because of full storage.");
            }
        }
    }
}
