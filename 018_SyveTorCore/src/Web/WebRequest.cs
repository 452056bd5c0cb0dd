/*
 * Abstract HTTP request description. Subclasses give the method and URL. Callers add headers,
 * query items, form parameters and a body, each as a WebParameter entry in one ordered list. The
 * constructor sets a 20-second read/write timeout and a 10-second overall timeout.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using SyveTor.Core.Logger;

namespace SyveTor.Core.Web
{
    public abstract class WebRequest
    {
        private string _userAgent;

        public abstract HttpMethod Method { get; }
        public abstract string Url { get; }

        public int ReadWriteTimeoutSeconds { get; set; }
        public int TimeoutSeconds { get; set; }

        /// <summary>
        /// The Add methods only append, so adding the same name twice keeps both entries.
        /// </summary>
        public List<WebParameter> Parameters { get; } = new List<WebParameter>();

        public string UserAgent
        {
            get => _userAgent;
            set => _userAgent = value;
        }

        protected WebRequest()
        {
            ReadWriteTimeoutSeconds = 20;
            TimeoutSeconds = 10;
        }

        public void AddHeader(string name, string value)
        {
            Parameters.Add(new WebParameter
            {
                Name = name,
                Value = value,
                Type = WebParameter.WebParameterType.HttpHeader
            });
        }

        public void AddQuery(string key, string value)
        {
            Parameters.Add(new WebParameter
            {
                Name = key,
                Value = value,
                Type = WebParameter.WebParameterType.QueryString
            });
        }

        public void AddParameter(string name, string value)
        {
            Parameters.Add(new WebParameter
            {
                Name = name,
                Value = value,
                Type = WebParameter.WebParameterType.GetOrPost
            });
        }

        /// <summary>
        /// In BaseLpWebRequest the name passed here is the content type of the body.
        /// </summary>
        public void AddBody(string parameterName, string body)
        {
            Parameters.Add(new WebParameter
            {
                Name = parameterName,
                Value = body,
                Type = WebParameter.WebParameterType.RequestBody
            });
        }

        /// <summary>
        /// Removes every "Request" in the type name, so a type named LoginRequest prints "Request:
        /// Login".
        /// </summary>
        public override string ToString()
        {
            string name = GetType().Name.Replace("Request", "");
            return "Request: " + name;
        }
    }
}
