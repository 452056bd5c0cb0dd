/*
 * Request base whose Setup adds the standard headers and builds a POST body, either encrypted or
 * as XML or JSON according to RequestFormat.
 */
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using System.Net.Http;

namespace SyveTor.Core.Tasks
{
    public abstract class BaseLpWebRequest : WebRequest
    {
        private bool _isInitialized;

        public abstract WebDataFormat RequestFormat { get; }

        public bool Encrypted { get; set; }
        public bool Decrypted { get; set; }

        public abstract string GenerateBody();

        /// <summary>
        /// Runs at most once per request because of _isInitialized; without the flag, each call
        /// would append the same headers and body to Parameters again.
        /// </summary>
        internal void Setup()
        {
            if (_isInitialized)
            {
                return;
            }

            AddHeader("Accept-Encoding", "gzip");

            // The client-id header is added only when a public id above zero exists, read from the
            // engine when Setup runs.
            if (Engine.Instance.Credentials.PublicId > 0)
            {
                AddHeader("LP-Client-Id", Engine.Instance.Credentials.PublicId.ToString());
            }

            // Only POST gets a body and Content-Type; other methods carry headers only.
            if (Method == HttpMethod.Post)
            {
                if (Encrypted)
                {
                    AddBody("application/octet-stream", Crypto.Encrypt(GenerateBody()));
                    AddHeader("Content-Type", "gzip");

                    if (Engine.Instance.Credentials.PublicId > 0)
                    {
                        AddHeader("AuthToken", Engine.Instance.Credentials.PublicId.ToString());
                    }
                }
                else
                {
                    // A format other than Xml or Json adds no body and no Content-Type.
                    switch (RequestFormat)
                    {
                        case WebDataFormat.Xml:
                            AddBody("application/xml", GenerateBody());
                            AddHeader("Content-Type", "application/xml");
                            break;
                        case WebDataFormat.Json:
                            AddBody("application/json", GenerateBody());
                            AddHeader("Content-Type", "application/json");
                            break;
                    }
                }
            }

            _isInitialized = true;
        }

        public virtual bool IsAllowed() => true;
    }
}
