using System;
using System.Net.Http;

namespace SyveTor.Core.Web
{
    /// <summary>
    /// Type of the client-server communication data.
    /// </summary>
    public enum WebDataFormat
    {
        /// <summary>
        /// How request and response data are encoded.
        /// </summary>
        Xml,
        Json,
        Raw,
        FORM
    }
}
