/*
 * XmlApiException fixed to the Wipe type that also carries the Wipe value behind it.
 */
using System;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class WipeException : XmlApiException
    {
        public Wipe Wipe { get; }
        
        public WipeException(Wipe wipe) : base(ExceptionType.Wipe)
        {
            Wipe = wipe;
        }
    }
}
