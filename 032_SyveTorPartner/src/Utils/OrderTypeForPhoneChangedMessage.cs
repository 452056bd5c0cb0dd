/*
 * Declares a four-value enum pairing order kinds: All, DeliveryAndCatering, PickupAndEatin, None.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Tasks;
using SyveTor.Partner;

namespace SyveTor.Partner.Utils
{
    public enum OrderTypeForPhoneChangedMessage
    {
        All, DeliveryAndCatering, PickupAndEatin, None
    }
}
