/*
 * Result of an HTTP call: status, raw bytes, decoded content, headers and any exception. Its
 * checks sort failures by exception type.
 */
using System;
using System.Collections.Generic;
using System.Net;
using SyveTor.Base;
using SyveTor.Core.Exceptions;

namespace SyveTor.Core.Web
{
    public class WebResponse
    {
        public HttpStatusCode StatusCode { get; set; }
        public byte[] RawBytes { get; set; }
        public Exception ErrorException { get; set; }

        public List<WebHeader> Headers { get; } = new List<WebHeader>();

        public string Content { get; set; }

        public virtual void Parse()
        {
        }

        /// <summary>
        /// A default StatusCode of 0 is not OK, so a response that was never filled in fails; 399
        /// passes and 400 fails.
        /// </summary>
        public bool Ok =>
            ErrorException == null && (int)StatusCode >= 100 && (int)StatusCode < 400;

        public bool is502ErrorReturned => StatusCode == HttpStatusCode.BadGateway;

        public override string ToString()
        {
            return GetType().Name.Replace("Response", "");
        }

        public bool IsNoInternetExceptionThrown() => ErrorException != null && ErrorException is NoInternetException;

        public bool IsLpServerNotReachable()
        {
            // True for any failure except wipe, force-update, no-internet, not-allowed and setup
            // exceptions. A 502 with no exception gives true; a NoInternetException gives false.
            return !Ok && (ErrorException == null || (!IsWipeOrForeceUpdateException() && !IsPreSendException()));
        }

        public bool IsWipeOrForeceUpdateException()
        {
            return ErrorException != null && (ErrorException is WipeException || ErrorException is ForceUpdateException);
        }

        private bool IsPreSendException()
        {
            var ex = ErrorException;
            return ex is NoInternetException || ex is NotAllowedException || ex is Exceptions.RequestSetupException;
        }
    }
}
