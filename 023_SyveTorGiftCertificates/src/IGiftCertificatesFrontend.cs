using SyveTor.Core.Modules;

namespace SyveTor.GiftCertificates
{
    public interface IGiftCertificatesFrontend : IModuleFrontend
    {
        void ShowAddGiftCertificateScreen();

        /// <summary>
        /// Called when a certificate was added, deleted or selected.
        /// </summary>
        void UpdateGiftCertificates();
    }
}
