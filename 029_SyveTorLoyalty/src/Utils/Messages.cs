/*
 * Builds the loyalty confirmation dialogs for redeeming presents, paying with points and leaving
 * the validation screen, and queues each one through the engine's message center. The redeem and
 * leave dialogs use RedeemPresentMessage. The other two use the two-button message, and all of
 * them call back into the loyalty module with the present id when confirmed.
 */
using System;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public static class Messages
    {
        internal static void CreateRedeemRemotePresentMessage(Present present)
        {
            Add(Message.CreateTwoButtonsMessage(I18N.GetRemotePresent(present.GetPrice()),
                I18N.CONTINUE, I18N.CANCEL, 
                () => LoyaltyModule.Instance.OnClickedProceedButtonOnRedeemRemoteMessageBoxOnPresentScreen(present.Id)));
        }
        
        public static void CreateProceedPayWithPointsMessage(string text, Action positiveButtonCallback)
        {
            Add(Message.CreateTwoButtonsMessage(text,
                I18N.CONTINUE, I18N.CANCEL, 
                positiveButtonCallback));
        }

        /// <summary>
        /// The text checks run in order and the last match wins: a present with a digital
        /// validation code always gets the digital text, even when "hide_points_everywhere" or
        /// "validate-present-without-removing-points" is on; with neither flag and no code, the
        /// price text stays.
        /// </summary>
        public static void CreateRedeemPresentMessage(Present present)
        {
            string text = I18N.GetPresent(present.GetPrice());
            if (LpBackend.Instance.IsFeatureActive("validate-present-without-removing-points"))
            {
                text = I18N.GET_PRESENT_WITHOUT_REMOVING_POINTS;
            }
            if (LpBackend.Instance.IsFeatureActive("hide_points_everywhere"))
            {
                text = I18N.GET_PRESENT_WITHOUT_POINTS;
            }
            if (!string.IsNullOrEmpty(present.DigitalValidationCode))
            {
                text = I18N.GET_PRESENT_DIGITAL_VALIDATION_CODE;
            }

            // Cancel does nothing; only Continue calls the module to proceed with this present.
            var message = new RedeemPresentMessage(text, "");
            message.SetPositiveButton(I18N.CONTINUE, () => LoyaltyModule.Instance.OnClickedProceedButtonOnRedeemMessageBoxOnPresentScreen(present.Id));
            message.SetNegativeButton(I18N.CANCEL, () => {});
            Add(message);
        }

        /// <summary>
        /// A card that is not a Present exits at once with true. A present that is not for points
        /// exits at once with false. Only a present for points asks for confirmation, using the
        /// digital-code text when it has such a code.
        /// </summary>
        public static void CreateLeavePresentValidationMessage(int presentId)
        {
            Card present = Engine.Instance.Content.GetCard(presentId);
            if (present is Present)
            {
                if (!(present as Present).IsCardForPoints())
                {
                    LoyaltyModule.Instance.OnExitFromPresentValidationScreen(presentId, false);
                    return;
                }

                var text = I18N.CONFIRM_CLOSE_VALIDATION_SCREEN;
                if (!string.IsNullOrEmpty((present as Present).DigitalValidationCode))
                {
                    text = I18N.CONFIRM_CLOSE_VALIDATION_SCREEN_DIGITAL_VALIDATION;
                }

                var message = new RedeemPresentMessage(text, "");
                message.SetPositiveButton(I18N.OK, () => LoyaltyModule.Instance.OnExitFromPresentValidationScreen(present.Id, false));
                message.SetNegativeButton(I18N.CANCEL, () => {});
                Add(message);
            }
            else
            {
                LoyaltyModule.Instance.OnExitFromPresentValidationScreen(presentId, true);
            }
        }
        
        /// <summary>
        /// Every dialog here goes through this method, which passes true to the message center.
        /// </summary>
        private static void Add(Message message)
        {
            Engine.Instance.MessageCenter.Add(message, true);
        }
    }
}
