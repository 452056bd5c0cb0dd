/*
 * Sets up the display rules for the partner hint of type ShowBonuscard. Each rule is a function
 * that returns a flag and a text that states the blocking reason. The six rules require that the
 * hint was not yet shown on the main screen, that a bonus card exists, that the last display was
 * 30 minutes ago or more, that the bonus card has not been validated yet, that the main screen is
 * open, and that both terms of use and privacy policy are accepted.
 */
using System;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;

namespace SyveTor.Loyalty.Utils
{
    public class BonusCardHint : HintMessage
    {
        public BonusCardHint() 
            :base(Engine.Instance.Partner.Hints.FirstOrDefault(hint1 => hint1.Type == HintType.ShowBonuscard))
        {
        }

        public override void SetupConditions()
        {
            try
            {
                Func<Tuple<bool, string>> isShownOnMainScreen = () =>
                    new Tuple<bool, string>(!WasBonusCardOnMainScreenShown, "Hint was already shown");

                Func<Tuple<bool, string>> isBonusCardInit = () =>
                    new Tuple<bool, string>(LoyaltyModule.Instance.BonusCard != null, "No bonuscard found");

                // Takes the timestamp once, while the rules are set up, so the 30-minute check
                // uses that moment and not the moment of each later check.
                var timeSinceLast = LpDateTime.DateTimeTotalMillis(LpDateTime.Now) - 
                                    Engine.Instance.User.HintBonusCardOnMainScreenShownTimestamp;
                // 1,800,000 ms is 30 minutes; a display 10 minutes ago gives 600,000, which is
                // less, so the rule fails.
                var isHintWasShownInLast30Min = timeSinceLast < 1800000L;
                Func<Tuple<bool, string>> isHintWasShownInLast30MinLambda = () =>
                    new Tuple<bool, string>(!isHintWasShownInLast30Min, "Hint was shown in last 30 minutes");

                Func<Tuple<bool, string>> hasValidatedBonusCard = () =>
                    new Tuple<bool, string>(!Engine.Instance.User.HasValidatedBonusCard, "User has already validated bonuscard");

                Func<Tuple<bool, string>> isScreenOpened = CreateScreenCondition(ApplicationScreenType.MAIN);
                
                Func<Tuple<bool, string>> acceptedEulaInFuture = () =>
                    new Tuple<bool, string>(Engine.Instance.User.IsTermsOfUseWasAccepted && Engine.Instance.User.IsPrivacyPolicyWasAccepted, "eula now open!");

                SetExtraConditionsToCheckIfMessageCanBeShown(isShownOnMainScreen, isBonusCardInit, isHintWasShownInLast30MinLambda,
                    hasValidatedBonusCard, isScreenOpened, acceptedEulaInFuture);
            }
            catch (Exception e)
            {
                // When setting up the rules fails, the exception is logged as a warning and none
                // of these rules are registered.
                LpLogger.LOG_W("Cannot setup conditions for bonuscard hint", e);
            }
        }
    }
}
