/*
 * Passes the gift certificates module's two screen requests straight to the frontend, adding no
 * logic of its own.
 */
using SyveTor.Core.Modules;

namespace SyveTor.GiftCertificates
{
    public class GiftCertificatesController : BaseModuleController<GiftCertificatesModule, GiftCertificatesModel, IGiftCertificatesFrontend>
    {
        public GiftCertificatesController(IGiftCertificatesFrontend frontend) : base(frontend)
        {
        }

        public void ShowAddGiftCertificateScreen()
        {
            Frontend.ShowAddGiftCertificateScreen();
        }

        /// <summary>
        /// GiftCertificatesModule calls this after a certificate is added, deleted or selected.
        /// </summary>
        public void UpdateGiftCertificates()
        {
            Frontend.UpdateGiftCertificates();
        }
    }
}
