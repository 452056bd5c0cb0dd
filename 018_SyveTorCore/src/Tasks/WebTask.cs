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
        public async Task<TResponse> ExecuteAsync(WebRequest request)
        {
            TResponse response;
            try
            {
                response = await Engine.Instance.WebController.GetResponseAsync<TResponse>(request);
            }
            catch (Exception e)
            {
                LpLogger.LOG_E($"{request} failed", e);
                return new TResponse { ErrorException = e };
            }

            if (!response.Ok)
            {
                return response;
            }

            try
            {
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
