using System.Threading.Tasks;
using SyveTor.Core.Exceptions;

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

            // The request's headers and body are made before it is sent; an encrypted reply is
            // decrypted before it is parsed.
            return await new WebTask<TResponse>().ExecuteAsync(request, request.Setup, response =>
            {
                if (request.Decrypted)
                {
                    response.Decrypt();
                }
            });
        }
    }
}
