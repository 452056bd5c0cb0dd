/*
 * Dialog callbacks for adding a new card or choosing a GiftCertificate payment method.
 */
using SyveTor.GiftCertificates.Model;

namespace TorriDor.Droid.Modules.GiftCertificates
{
    public interface IGiftCertificateDialogSelector
    {
        void OnClickAddNewCard();
        void OnClickSelectedPaymentMethod(GiftCertificate giftCertificate);
    }
}
