using System.Threading.Tasks;
using SyveTor.Core.Modules;
using SyveTor.OpenUrl.Model;
using SyveTor.Texts;

namespace SyveTor.OpenUrl
{
    public class OpenUrlController : BaseModuleController<OpenUrlModule, OpenUrlModel, IOpenUrlFrontend>
    {
        public OpenUrlController(IOpenUrlFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// A card with a secure token type opens its URL with the guest's token in {0}; when the
        /// token cannot be had, the function is reported unavailable.
        /// </summary>
        public async Task OnClickedAsync(OpenUrlCard card)
        {
            if (string.IsNullOrEmpty(card.SecureTokenType))
            {
                OpenUrl(card.Url, card.OpenInFullBrowser);
                return;
            }

            ShowLoadingIndicator(I18N.PLEASE_WAIT);
            var response = await Module.GetPersonalUrlToken(card.SecureTokenType);
            HideLoadingIndicator();
            if (response.Ok)
            {
                OpenUrl(string.Format(card.Url, response.Token), card.OpenInFullBrowser);
            }
            else
            {
                CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
            }
        }
    }
}
