/*
 * Web-layer error, separate from CacheException; LpWebController throws it for an empty URL.
 */
using System;

namespace SyveTor.Base.Exceptions
{
    public class WebControllerException : Exception
    {
        public WebControllerException(string message) : base(message)
        {
        }
    }
}
