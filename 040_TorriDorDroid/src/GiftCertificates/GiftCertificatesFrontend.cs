using SyveTor.GiftCertificates;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.GiftCertificates
{
    public class GiftCertificatesFrontend : AppFrontend, IGiftCertificatesFrontend
    {
        public void ShowAddGiftCertificateScreen() => NotInApp(nameof(ShowAddGiftCertificateScreen));

        public void UpdateGiftCertificates() => NotInApp(nameof(UpdateGiftCertificates));
    }
}
