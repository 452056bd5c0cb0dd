/*
 * Plain Exception subtype, outside the LpException hierarchy, that requires a message.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    public class WebControllerException : Exception
    {
        public WebControllerException(string message) : base(message)
        {
        }
    }
}
