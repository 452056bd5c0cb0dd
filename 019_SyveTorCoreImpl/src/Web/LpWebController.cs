/*
 * Turns a WebRequest into a RestSharp request, sends it, and copies status, body, raw bytes, error
 * and headers into a new T. SetupRequest must run before the send on the same thread, because it
 * stores the client in the thread-static field that GetResponseAsync reads next.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SyveTor.Core.Exceptions;
using SyveTor.Core.Web;
using WebHeader = SyveTor.Base.WebHeader;
using RestSharp;

namespace SyveTor.CoreImpl.Web
{
    /// <summary>
    /// Sends requests through RestSharp and copies each reply into the caller's WebResponse type.
    /// The client is rebuilt for every request and held per thread, so a concurrent call cannot
    /// swap it between SetupRequest and the send.
    /// </summary>
    public class LpWebController : IWebController
    {
        /// <summary>
        /// Set only by SetupClient and read in GetResponseAsync right after SetupRequest, before
        /// any await.
        /// </summary>
        [ThreadStatic] static IRestClient _restClient;

        public LpWebController()
        {
        }

        /// <summary>
        /// The uri becomes the client's base URL. The request has no resource of its own, so it
        /// goes to this URL as given. ClearHandlers removes RestSharp's content deserializers,
        /// leaving the body to be copied as Content and RawBytes.
        /// </summary>
        void SetupClient(string uri)
        {
            _restClient = new RestClient(uri);
            _restClient.ClearHandlers();
            _restClient.FollowRedirects = true;
        }

        IRestRequest SetupRequest(WebRequest request)
        {
            var uri = request.Url; 
            if (string.IsNullOrWhiteSpace(uri))
            {
                throw new WebControllerException("Empty url for request");
            }


            SetupClient(uri);

            // Every method other than Get, Put and Delete included, is sent as POST.
            var method = RestSharp.Method.POST;
            if (request.Method == HttpMethod.Post)
            {
                method = RestSharp.Method.POST;
            }
            else if (request.Method == HttpMethod.Get)
            {
                method = RestSharp.Method.GET;
            }

            var req = new RestRequest(method);
            // Seconds become milliseconds: a TimeoutSeconds of 30 gives 30000.
            req.ReadWriteTimeout = request.ReadWriteTimeoutSeconds * 1000;
            req.Timeout = request.TimeoutSeconds * 1000;

            if (!string.IsNullOrEmpty(request.UserAgent))
            {
                // The client is new for each request, so an empty value never keeps a user agent
                // from an earlier request.
                _restClient.UserAgent = request.UserAgent;
            }

            foreach (var parameter in request.Parameters)
            {
                // A parameter type not matched below is sent as GetOrPost.
                ParameterType paramType = ParameterType.GetOrPost;
                switch (parameter.Type)
                {
                    case WebParameter.WebParameterType.UrlSegment:
                        paramType = ParameterType.UrlSegment;
                        break;
                    case WebParameter.WebParameterType.RequestBody:
                        paramType = ParameterType.RequestBody;
                        break;
                    case WebParameter.WebParameterType.HttpHeader:
                        paramType = ParameterType.HttpHeader;
                        break;
                    case WebParameter.WebParameterType.QueryString:
                        paramType = ParameterType.QueryString;
                        break;
                    case WebParameter.WebParameterType.GetOrPost:
                        paramType = ParameterType.GetOrPost;
                        break;
                    case WebParameter.WebParameterType.Cookie:
                        paramType = ParameterType.Cookie;
                        break;
                }
                req.AddParameter(parameter.Name, parameter.Value, paramType);
            }

            return req;
        }

        public async Task<T> GetResponseAsync<T>(WebRequest request) where T : WebResponse, new()
        {
            var req = SetupRequest(request);
            // Transport failures do not throw here. RestSharp reports them in the response, and
            // they reach the caller as ErrorException.
            var response = await _restClient.ExecuteTaskAsync(req);
            return ConvertRestResponse<T>(response);
        }

        T ConvertRestResponse<T>(IRestResponse restResponse) where T : WebResponse, new()
        {
            // T's constructor must create the Headers collection, because headers are added to it
            // below.
            var response = new T
            {
                StatusCode = restResponse.StatusCode,
                Content = restResponse.Content,
                RawBytes = restResponse.RawBytes,
                ErrorException = restResponse.ErrorException
            };

            foreach (var header in restResponse.Headers)
            {
                response.Headers.Add(new WebHeader()
                {
                    Name = header.Name,
                    Value = header.Value.ToString()
                });
            }

            return response;
        }
    }
}
