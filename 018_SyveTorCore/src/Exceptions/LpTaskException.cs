/*
 * LpException subtype that is always constructed with a message.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class LpTaskException : LpException
    {
        public LpTaskException(string message) : base(message)
        {
        }
    }
}
