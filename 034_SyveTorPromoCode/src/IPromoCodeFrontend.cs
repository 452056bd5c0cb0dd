/*
 * The frontend contract for the promo code module: two entry screens, one for referral codes and
 * one for other codes, each given a PromoCodeAction, plus a setter for a text field error message.
 */
using SyveTor.Core.Modules;
using SyveTor.PromoCode.Actions;

namespace SyveTor.PromoCode
{
    public interface IPromoCodeFrontend :
        IModuleFrontend
    {
        void ShowEnterReferralPromocodeScreen(PromoCodeAction screenAction);
        void ShowEnterPromocodeScreen(PromoCodeAction screenAction);
        void SetTextFieldError(string alertMessage);
    }
}
