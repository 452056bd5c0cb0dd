/*
 * Exception type for cache failures. JsonCacheController wraps its load and save errors in it, and
 * the three-argument constructor also keeps a file name in a private field.
 */
using System;

namespace SyveTor.Base.Exceptions
{
    public class CacheException : Exception
    {
        private readonly string _fileName;

        public CacheException(string message) : base(message)
        {
        }

        public CacheException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public CacheException(string message, string fileName, Exception innerException)
            : base(message, innerException)
        {
            _fileName = fileName;
        }
    }
}
