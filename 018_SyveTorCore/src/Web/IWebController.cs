using System.Threading.Tasks;

namespace SyveTor.Core.Web
{
    /// <summary>
    /// Defines the interface of Web controller
    /// </summary>
    public interface IWebController
    {
        /// <summary>
        /// Sends the request to server and receives response.
        /// </summary>
        /// <returns>The request.</returns>
        /// <param name="request">Request.</param>
        /// <typeparam name="T">Custom response object</typeparam>
        Task<T> GetResponseAsync<T>(WebRequest request) where T : WebResponse, new();
    }
}
