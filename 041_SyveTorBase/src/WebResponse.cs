/*
 * Holds a reply filled in by an IWebController, with raw content, headers and any transport error.
 * Subclasses may override Parse to read Content. Ok requires no ErrorException and a status from
 * 100 to 399, so 302 counts as Ok, while 404 or 0 does not.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace SyveTor.Base
{
    public class WebResponse
    {
        public HttpStatusCode StatusCode { get; set; }
        public byte[] RawBytes { get; set; }
        public Exception ErrorException { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// Response headers
        /// </summary>
        public List<WebHeader> Headers => _headers;

        /// <summary>
        /// Created along with the object, so Headers is never null and can be appended to directly.
        /// </summary>
        private List<WebHeader> _headers = new List<WebHeader>();

        /// <summary>
        /// Does nothing by default, and LpWebController does not call it.
        /// </summary>
        public virtual void Parse()
        {
        }

        /// <summary>
        /// Is response OK
        /// </summary>
        public bool Ok => ErrorException == null && (int)StatusCode >= 100 && (int)StatusCode < 400;
    }
}
