/*
 * Declares one callback that receives a clicked present and answers with a bool.
 */
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty
{
    public interface ILoyaltyControllerHandler
    {
        bool OnHandleClickGetPresent(Present present);
    }
}
