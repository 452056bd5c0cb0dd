using System.Threading.Tasks;

namespace SyveTor.Base
{
    /// <summary>
    /// T needs a parameterless constructor because the controller creates the response object
    /// itself.
    /// </summary>
    public interface IWebController
    {
        /// <summary>
        /// Request a web service, return typed response
        /// </summary>
        Task<T> GetResponseAsync<T>(WebRequest request) where T : WebResponse, new();
    }
}
