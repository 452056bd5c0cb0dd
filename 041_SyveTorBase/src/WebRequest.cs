/*
 * Describes an outgoing HTTP request for an IWebController. Subclasses supply Method and Url, and
 * the Add helpers append typed entries to Parameters in call order. LpWebController reads these
 * fields to build the RestSharp request.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace SyveTor.Base
{
    public abstract class WebRequest
    {
        public abstract HttpMethod Method { get; }
        public abstract string Url { get; }

        /// <summary>
        /// The constructor sets this to 20 seconds, and LpWebController multiplies it by 1000 to
        /// get milliseconds.
        /// </summary>
        public int TimeoutSeconds { get; set; }
        /// <summary>
        /// Only subclasses can set this; if it is left null, the client's default agent is used.
        /// </summary>
        public string UserAgent { get; protected set; }
        /// <summary>
        /// Entries are never merged, so adding the same name twice sends it twice.
        /// </summary>
        public List<WebParameter> Parameters { get; } = new List<WebParameter>();

        protected WebRequest()
        {
            TimeoutSeconds = 20;
        }

        #region Add values

        public void AddHeader(string name, string value)
        {
            Parameters.Add(new WebParameter()
            {
                Name = name,
                Value = value,
                Type = WebParameter.WebParameterType.HttpHeader
            });
        }

        public void AddQuery(string key, string value)
        {
            Parameters.Add(new WebParameter()
            {
                Name = key,
                Value = value,
                Type = WebParameter.WebParameterType.QueryString
            });
        }

        public void AddBody(string parameterName, string body)
        {
            Parameters.Add(new WebParameter()
            {
                Name = parameterName,
                Value = body,
                Type = WebParameter.WebParameterType.RequestBody
            });
        }

        /// <summary>
        /// RestSharp places GetOrPost entries in the query string or in the form body, depending on
        /// the HTTP method.
        /// </summary>
        public void AddParameter(string parameterName, string body)
        {
            Parameters.Add(new WebParameter()
            {
                Name = parameterName,
                Value = body,
                Type = WebParameter.WebParameterType.GetOrPost
            });
        }

        #endregion
    }
}
