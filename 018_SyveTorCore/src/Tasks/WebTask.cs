using System;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Web;

namespace SyveTor.Core.Tasks
{
    /// <summary>
    /// Sends one plain web request (an outside service such as a geocoder, not the backend's
    /// protocol) through the engine's web controller and parses the reply. Failures do not throw:
    /// they are kept in the response's ErrorException, so response.Ok is false.
    /// </summary>
    public class WebTask<TResponse> where TResponse : WebResponse, new()
    {
        public Task<TResponse> ExecuteAsync(WebRequest request) => ExecuteAsync(request, null, null);

        /// <summary>
        /// The same with the request's own setup before it is sent (a failure there is the
        /// request's) and the reply's own decoding before it is parsed (a failure there is the
        /// parse's), as the backend's requests have (LpTask).
        /// </summary>
        internal async Task<TResponse> ExecuteAsync(WebRequest request, Action setup, Action<TResponse> decode)
        {
            TResponse response;
            try
            {
                setup?.Invoke();
                response = await Engine.Instance.WebController.GetResponseAsync<TResponse>(request);
            }
            catch (Exception e)
            {
                LpLogger.LOG_E($"{request} failed", e);
                return new TResponse { ErrorException = e };
            }

            if (!response.Ok)
            {
                LpLogger.LOG_W($"{request}: server answered {response.StatusCode}");
                return response;
            }

            try
            {
                decode?.Invoke(response);
                response.Parse();
            }
            catch (Exception e)
            {
                LpLogger.LOG_E($"{response} cannot be parsed", e);
                response.ErrorException = e;
            }

            return response;
        }
    }
}
