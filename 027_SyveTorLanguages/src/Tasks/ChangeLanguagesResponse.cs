using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;

namespace SyveTor.Languages.Tasks
{
    /// <summary>
    /// ChangeLanguagesResponse.
    /// </summary>
    public class ChangeLanguagesResponse : BaseLpXmlResponse
    {
        #region Overrides

        /// <summary>
        /// Process a XML message from the Root element content sent from server.
        /// </summary>
        /// <param name="rootElement">Root element msg sent from server.</param>
        public async override void Parse(XElement rootElement)
        {
            // Async void: the save is not awaited by the caller, and any exception there is not
            // seen by the task.
            await LanguagesModule.Instance.SaveAsync();
        }
        #endregion
    }
}
