/*
 * CacheException subtype for full storage; ThrowIfStorageIsFull checks an IOException and either
 * throws this type or returns quietly.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace SyveTor.Core.Exceptions
{
    public class FullStorageException : CacheException
    {
        public FullStorageException(string message) : base(message)
        {
        }

        public static void ThrowIfStorageIsFull(IOException e)
        {
            // https://stackoverflow.com/questions/9213009/how-can-i-detect-disk-full-exception
            const int ERROR_HANDLE_DISK_FULL = 0x27;
            const int ERROR_DISK_FULL = 0x70;

            // An HRESULT wrapping a Win32 error keeps that code in its low 16 bits, so the mask
            // exposes it. Any other code returns normally.
            long hr = Marshal.GetHRForException(e) & 0xFFFF;
            if (hr == ERROR_HANDLE_DISK_FULL || hr == ERROR_DISK_FULL)
            {
                throw new FullStorageException("Cannot save object because of full storage.");
            }
        }
    }
}
