/*
 * Sets up the display rules for the partner hint of type PresentValidationScreenHint. The rules
 * require that a bonus card exists, that more than three hours have passed since the bonus card
 * validation screen was last shown, that the feature flags "hide_points_everywhere" and
 * "remote-validation" are both off, and that the main screen is open. Each rule returns a flag and
 * a text that states why it blocks.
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
    public class ExitPresentValidationHint : HintMessage
    {
        public ExitPresentValidationHint() 
            :base(Engine.Instance.Partner.Hints.FirstOrDefault(hint1 => hint1.Type == HintType.PresentValidationScreenHint))
        {
        }
        
        public override void SetupConditions()
        {
            // 3 * 3600 * 1000 = 10,800,000 ms, which is three hours.
            const int maxTimeAfterLaftBCValidationToSkipHint = 3 * 3600 * 1000; // 3 hours
            
            Func<Tuple<bool, string>> isBCExists = () =>
                new Tuple<bool, string>(LoyaltyModule.Instance.BonusCard != null, "No bonuscard was found");
            
            // Unlike the 30-minute rules in the other hints, the time is read each time this rule
            // is checked; at exactly 10,800,000 ms it still fails because the test is strictly
            // greater than.
            Func<Tuple<bool, string>> isBCStillActual = () => 
                new Tuple<bool, string>((LpDateTime.DateTimeTotalMillis(LpDateTime.Now) -
                                         Engine.Instance.User.BonusCardValidationScreenShownTimestamp) >
                                        maxTimeAfterLaftBCValidationToSkipHint, "Hint is not actual any more");
            
            Func<Tuple<bool, string>> isPointsActive = () => 
                new Tuple<bool, string>(!Engine.Instance.Partner.IsFeatureActive("hide_points_everywhere"),  "Points are not available");
            
            Func<Tuple<bool, string>> isNotRemoteValidation = () => 
                new Tuple<bool, string>(!Engine.Instance.Partner.IsFeatureActive("remote-validation"),  "Remote validation is active");
            
            Func<Tuple<bool, string>> isScreenOpened = CreateScreenCondition(ApplicationScreenType.MAIN);
            
            SetExtraConditionsToCheckIfMessageCanBeShown(isBCExists, 
                isBCStillActual, isPointsActive, isNotRemoteValidation, isScreenOpened);
        }
    }
}
