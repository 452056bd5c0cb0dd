/*
 * Sets up the display rules for the partner hint of type ShowFirstPresent. The start present is
 * looked up once, and the rules require that it is among the cards shown, that the account is new,
 * that the hint was neither flagged nor time-stamped as shown, that the present can be used now,
 * that the user's points cover its price, and that the main screen is open.
 */
using System;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public class FirstPresentHint : HintMessage
    {
        public FirstPresentHint() 
            :base(Engine.Instance.Partner.Hints.FirstOrDefault(hint1 => hint1.Type == HintType.ShowFirstPresent))
        {
        }

        public override void SetupConditions()
        {
            Func<Tuple<bool, string>> isDidntShowYet = () =>
                new Tuple<bool, string>(!WasFirstPresentOnMainScreenShown, "Hint was already shown");

            // The "as" cast gives null when the start id does not name a Present, and hasCards
            // then fails.
            var firstPresent = LpBackend.Instance.GetCard(Engine.Instance.Content.StartPresentId) as Present;
            Func<Tuple<bool, string>> hasCards = () =>
                new Tuple<bool, string>(firstPresent != null && Engine.Instance.Content.AllShownCards.Contains(firstPresent), "No first present found");
            
            Func<Tuple<bool, string>> isFirstLaunch = () =>
                new Tuple<bool, string>(Engine.Instance.User.IsNewAccount, "Not first launch in history");

            // A timestamp of zero or below counts as never shown.
            Func<Tuple<bool, string>> hasntShown = () =>
                new Tuple<bool, string>(Engine.Instance.User.HintMainScreenFirstPresentTimestamp <= 0, "Already was shown");
          
            Func<Tuple<bool, string>> canBeReceivedNow = () =>
                new Tuple<bool, string>(firstPresent.CanUseNow(), "Cannot use present now");
            
            Func<Tuple<bool, string>> hasEnoughPoints = () =>
                new Tuple<bool, string>(Engine.Instance.User.GetPointsAmount() >= firstPresent.GetPrice(), "Not enough points");
            
            Func<Tuple<bool, string>> isScreenOpened = CreateScreenCondition(ApplicationScreenType.MAIN);
            
            SetExtraConditionsToCheckIfMessageCanBeShown(isDidntShowYet, hasCards, isFirstLaunch, hasntShown, canBeReceivedNow, 
                hasEnoughPoints, isScreenOpened);
        }
    }
}
