/*
 * LpException subtype with no message; its type alone identifies the failure.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class NoInternetException : LpException
    {
        public NoInternetException()
        {
        }
    }
}
