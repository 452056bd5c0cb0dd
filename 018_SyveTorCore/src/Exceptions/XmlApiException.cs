/*
 * LpException tagged with an ExceptionType, set either directly or by matching a server error
 * string. Subclasses such as ForceUpdateException and WipeException pass their own type through
 * the enum constructor.
 */
using System;

namespace SyveTor.Core.Exceptions
{
    [Serializable]
    public class XmlApiException : LpException
    {
        public XmlApiException(ExceptionType type)
        {
            Type = type;
        }

        public ExceptionType Type { get; }

        /// <summary>
        /// The base message is replaced entirely, so every instance reads like "XmlApiException
        /// [NotFound]".
        /// </summary>
        public override string Message => $"XmlApiException [{Type}]";

        /// <summary>
        /// Matching is exact and case-sensitive; null or any unlisted string leaves Type at its
        /// default value, ExceptionType.Default.
        /// </summary>
        public XmlApiException(string errorType)
        {
            if (errorType == "BAD_REQUEST")
            {
                Type = ExceptionType.BadRequest;
            }
            else if (errorType == "NOT_REGISTERED")
            {
                Type = ExceptionType.NotRegistered;
            }
            else if (errorType == "NOT_FOUND")
            {
                Type = ExceptionType.NotFound;
            }
            else if (errorType == "INTERNAL_ERROR")
            {
                Type = ExceptionType.InternalError;
            }
            else if (errorType == "FORCE_UPDATE")
            {
                Type = ExceptionType.ForceUpdate;
            }
            else if (errorType == "WIPE")
            {
                Type = ExceptionType.Wipe;
            }
        }

        public enum ExceptionType
        {
            Default,
            BadRequest,
            NotRegistered,
            NotFound,
            InternalError,
            ForceUpdate,
            Wipe
        }
    }
}
