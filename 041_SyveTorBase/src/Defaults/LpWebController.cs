/*
 * Sends a WebRequest over HTTP with RestSharp and turns the reply into the caller's WebResponse
 * subtype. SetupRequest builds a fresh RestClient for the request URL into the shared _restClient
 * field. GetResponseAsync then executes the built request on that same field, so the two steps
 * must run in this order. Errors that RestSharp reports on the response are copied into
 * ErrorException instead of being thrown here.
 */
using System.Threading.Tasks;
using SyveTor.Base.Exceptions;
using RestSharp;
using Method = RestSharp.Method;

namespace SyveTor.Base.Defaults
{
    public class LpWebController : IWebController
    {
        /// <summary>
        /// SetupClient replaces this on every request, so it holds the client for the most recent
        /// URL.
        /// </summary>
        private IRestClient _restClient;

        public LpWebController()
        {
        }

        private void SetupClient(string uri)
        {
            // The full request URL becomes the client's base URL. The RestRequest gets no resource
            // path, so the URL is used exactly as given.
            _restClient = new RestClient(uri);
            // Removes the client's registered content deserializers, because only the raw Content
            // and RawBytes are read from the response.
            _restClient.ClearHandlers();

            _restClient.FollowRedirects = true;
        }

        private IRestRequest SetupRequest(WebRequest request)
        {
            var url = request.Url;
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new WebControllerException("Empty url for request");
            }

            SetupClient(url);

            // Anything other than GET, such as PUT or DELETE, is sent as POST.
            var method = Method.POST;
            if (request.Method == System.Net.Http.HttpMethod.Post)
            {
                method = Method.POST;
            }
            else if (request.Method == System.Net.Http.HttpMethod.Get)
            {
                method = Method.GET;
            }

            var restRequest = new RestRequest(method);
            // Converts seconds to milliseconds, so the default 20 becomes 20000.
            restRequest.Timeout = request.TimeoutSeconds * 1000;
            // A null or empty agent leaves RestSharp's default user agent in place.
            if (!string.IsNullOrEmpty(request.UserAgent))
            {
                _restClient.UserAgent = request.UserAgent;
            }

            // Parameters are added in list order, and duplicate names are kept as separate
            // parameters.
            foreach (var parameter in request.Parameters)
            {
                ParameterType paramType;
                switch (parameter.Type)
                {
                    case WebParameter.WebParameterType.Cookie:
                        paramType = ParameterType.Cookie;
                        break;
                    case WebParameter.WebParameterType.QueryString:
                        paramType = ParameterType.QueryString;
                        break;
                    case WebParameter.WebParameterType.RequestBody:
                        paramType = ParameterType.RequestBody;
                        break;
                    case WebParameter.WebParameterType.UrlSegment:
                        paramType = ParameterType.UrlSegment;
                        break;
                    case WebParameter.WebParameterType.HttpHeader:
                        paramType = ParameterType.HttpHeader;
                        break;
                    default:
                        // GetOrPost, and any value outside the listed cases, maps to RestSharp's
                        // GetOrPost.
                        paramType = ParameterType.GetOrPost;
                        break;
                }

                restRequest.AddParameter(parameter.Name, parameter.Value, paramType);
            }

            return restRequest;
        }

        public async Task<T> GetResponseAsync<T>(WebRequest request) where T : WebResponse, new()
        {
            var restSharpRequest = SetupRequest(request);
            var restResponse = await _restClient.ExecuteTaskAsync(restSharpRequest);
            return ConvertRestResponse<T>(restResponse);
        }

        private T ConvertRestResponse<T>(IRestResponse restResponse) where T : WebResponse, new()
        {
            // T is created through its parameterless constructor and receives only the raw fields;
            // Parse is not called here.
            var result = new T()
            {
                StatusCode = restResponse.StatusCode,
                Content = restResponse.Content,
                RawBytes = restResponse.RawBytes,
                ErrorException = restResponse.ErrorException
            };

            foreach (var parameter in restResponse.Headers)
            {
                // Each response header becomes a WebHeader whose value is converted with ToString.
                result.Headers.Add(new WebHeader()
                {
                    Name = parameter.Name,
                    Value = parameter.Value.ToString()
                });
            }

            return result;
        }
    }
}
