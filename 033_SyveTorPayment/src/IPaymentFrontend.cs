using System.Threading.Tasks;
using SyveTor.Core.Modules;
using SyveTor.Payment.Model;

namespace SyveTor.Payment
{
    public interface IPaymentFrontend : IModuleFrontend
    {
        void UpdateCheckoutScreen();

        void CreateCvvHintMessage();

        Task<CvvResult> ShowCvvDialog(BankCard bankCard);

        /// <summary>
        /// Opens a gate's page in the payment web view; each page load is passed to
        /// PaymentController.OnRedirect, and closing the view to OnCloseBrowser.
        /// </summary>
        void OpenPaymentWebPage(string url, Method httpMethod);

        void OpenPaymentWebPageHtml(string html, string url, The3DsLink the3dsLink, Method httpMethod);

        void ShowPaymentMethodsScreen(PaymentMethod currentMethod);

        void OpenNativeCardInput();

        void CloseNativeCardInput();

        void ShowPaymentMethodsProfile();
    }
}
