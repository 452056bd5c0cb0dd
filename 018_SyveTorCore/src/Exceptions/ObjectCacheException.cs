/*
 * CacheException subtype that keeps the object of type T involved in the failure.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    public class ObjectCacheException<T> : CacheException
    {
        public ObjectCacheException(T obj, string message, Exception innerException) : base(message, innerException)
        {
            _object = obj;
        }

        private readonly T _object;
    }
}
