/*
 * LpException subtype with no message; its type alone identifies the failure.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class RequestSetupException : LpException
    {
        public RequestSetupException()
        {
        }
    }
}
