using System;
using System.Threading.Tasks;
using SyveTor.Core.Exceptions;
using SyveTor.Core.Logger;

namespace SyveTor.Core.Tasks
{
    /// <summary>
    /// Sends one request through the engine's web controller and parses the reply. Failures do
    /// not throw: they are kept in the response's ErrorException, so response.Ok is false.
    /// </summary>
    public class LpTask<TResponse> where TResponse : BaseLpWebResponse, new()
    {
        public async Task<TResponse> ExecuteAsync(BaseLpWebRequest request)
        {
            if (!request.IsAllowed())
            {
                return new TResponse { ErrorException = new NotAllowedException() };
            }

            TResponse response;
            try
            {
                request.Setup();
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
                if (request.Decrypted)
                {
                    response.Decrypt();
                }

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
