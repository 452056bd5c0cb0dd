/*
 * Base exception for cache failures, taking a message and optionally an inner exception; the third
 * constructor also records the file name involved.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    public class CacheException : Exception
    {
        public CacheException(string message) : base(message)
        {
            
        }
        
        public CacheException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public CacheException(string message, string fileName, Exception innerException) : base(message, innerException)
        {
            _fileName = fileName;
        }

        private readonly string _fileName;
    }
}
