/*
 * A cache exception that also keeps the object involved, of any type T, in a private field.
 */
using System;

namespace SyveTor.Base.Exceptions
{
    public class ObjectCacheException<T> : CacheException
    {
        private readonly T _obj;
        public ObjectCacheException(T obj, string message, Exception innerException) : base(message, innerException)
        {
            _obj = obj;
        }
    }
}
