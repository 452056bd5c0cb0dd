/*
 * Sets up the display rules for the partner hint of type UseBonusCardScreenHint. The rules require
 * that the hint's own timestamp is 30 minutes old or more, that no bonus card is validated yet,
 * that remote validation is off, and that the bonus card screen is open.
 */
using System;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;

namespace SyveTor.Loyalty.Utils
{
    public class ValidateBonusCardHint : HintMessage
    {
        public ValidateBonusCardHint() 
            :base(Engine.Instance.Partner.Hints.FirstOrDefault(hint1 => hint1.Type == HintType.UseBonusCardScreenHint))
        {
        }

        public override void SetupConditions()
        {
            // This uses its own timestamp, not the one for the main screen bonus card hint, and
            // takes the time once at setup.
            var timeSinceLast = LpDateTime.DateTimeTotalMillis(LpDateTime.Now) - 
                                Engine.Instance.User.HintUseBonusCardComixShownTimestamp;
            // 1,800,000 ms is 30 minutes; 1,799,999 ms since the last display still blocks the
            // hint.
            var isHintWasShownInLast30Min = timeSinceLast < 1800000L;
            Func<Tuple<bool, string>> isHintWasShownInLast30MinLambda = () =>
                new Tuple<bool, string>(!isHintWasShownInLast30Min, "Hint was already shown");

            Func<Tuple<bool, string>> hasValidatedBonusCard = () =>
                new Tuple<bool, string>(!Engine.Instance.User.HasValidatedBonusCard, "User has already validated bonuscard");

            Func<Tuple<bool, string>> isRemoteValidationOn = () =>
                new Tuple<bool, string>(!Engine.Instance.Partner.IsFeatureActive("remote-validation"), "Remote validation is active");

            Func<Tuple<bool, string>> isScreenOpened = CreateScreenCondition(ApplicationScreenType.BONUS_CARD);

            SetExtraConditionsToCheckIfMessageCanBeShown(isHintWasShownInLast30MinLambda, hasValidatedBonusCard, 
                isRemoteValidationOn, isScreenOpened);
        }
    }
}
