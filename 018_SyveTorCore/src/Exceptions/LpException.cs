/*
 * Base exception for the Lp family, with an optional message.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class LpException : Exception
    {
        public LpException()
        {
        }

        public LpException(string message) : base(message)
        {
        }
    }
}
