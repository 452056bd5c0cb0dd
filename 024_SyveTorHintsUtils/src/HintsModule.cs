using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Hints.Model;
using SyveTor.Hints.Utils;
using SyveTor.Loyalty;
using SyveTor.Messages;
using SyveTor.Partner;

namespace SyveTor.Hints
{
    /// <summary>
    /// Holds the hints the partner info configures and queues each one when its screen opens and
    /// its conditions hold.
    /// </summary>
    public class HintsModule : BaseModule<HintsModule, HintsModel>, IPartnerInfoHandler
    {
        private const long HalfHourMillis = 30 * 60 * 1000L;
        private const long ThreeHoursMillis = 3 * 3600 * 1000L;

        public List<Hint> Hints => Model.Hints;

        /// <summary>
        /// A reply with a "hints" element replaces the configured hints; a type is the HintType
        /// name, with or without dashes and in any case ("main-screen-bonus-card").
        /// </summary>
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            if (!element.Contains("hints"))
                return;

            Model.Hints.Clear();
            foreach (var hintElement in element.GetElementsList("hints", "hint"))
            {
                if (Enum.TryParse((hintElement.GetAttributeValue("type") ?? "").Replace("-", ""), true, out HintType type))
                {
                    Model.Hints.Add(new Hint { Type = type, Header = hintElement.GetCData("header"), Text = hintElement.GetCData("text") });
                }
            }
            Save();
        }

        /// <summary>
        /// On the main screen: the bonus card hint at most every half hour until the card is
        /// validated, and the first present hint once, when the start present can be got.
        /// </summary>
        public void ShowBonusCardAndFirstPresentHints()
        {
            var loyalty = LoyaltyModule.Instance;
            if (loyalty == null)
                return;

            var now = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
            if (loyalty.BonusCard != null && !loyalty.HasValidatedBonusCard
                && now - Model.HintBonusCardOnMainScreenShownTimestamp >= HalfHourMillis
                && Queue(HintType.MainScreenBonusCard))
            {
                Model.HintBonusCardOnMainScreenShownTimestamp = now;
            }

            var firstPresent = loyalty.GetStartPresent();
            if (firstPresent != null && Model.HintMainScreenFirstPresentTimestamp <= 0 && firstPresent.CanUseNow()
                && loyalty.GetPointsAmount() >= firstPresent.GetPriceInPoints()
                && Queue(HintType.MainScreenFirstPresent))
            {
                Model.HintMainScreenFirstPresentTimestamp = now;
            }
            Save();
        }

        /// <summary>
        /// On the present screen, while points are shown and validation is not remote: the points
        /// hint, unless the bonus card validation screen was shown in the last three hours.
        /// </summary>
        public void ShowExitPresentValidationHint()
        {
            var loyalty = LoyaltyModule.Instance;
            if (loyalty?.BonusCard == null || Engine.Instance.IsFeatureActive("hide_points_everywhere") || Engine.Instance.IsFeatureActive("remote-validation"))
                return;

            if (LpDateTime.DateTimeTotalMillis(LpDateTime.Now) - loyalty.Model.BonusCardValidationScreenShownTimestamp > ThreeHoursMillis)
            {
                Queue(HintType.PresentScreenPoints);
            }
        }

        /// <summary>
        /// On the bonus card screen: how to use the card, at most every half hour until it is
        /// validated, and only when validation is not remote.
        /// </summary>
        public void ShowValidateBonusCardHint()
        {
            var now = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
            if (LoyaltyModule.Instance?.HasValidatedBonusCard == false && !Engine.Instance.IsFeatureActive("remote-validation")
                && now - Model.HintUseBonusCardComixShownTimestamp >= HalfHourMillis
                && Queue(HintType.SumScreenHowToUseBonusCard))
            {
                Model.HintUseBonusCardComixShownTimestamp = now;
                Save();
            }
        }

        public void ShowGetPresentHint(int cardId)
        {
            var hint = new GetPresentHint(cardId);
            if (!hint.ShowHint())
                return;

            Model.HintGetPresentComixShownTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
            Save();
            MessagesModule.Instance.AddMessage(hint);
            MessagesModule.Instance.ShowNextMessage();
        }

        /// <summary>
        /// Queues the configured hint of this type; false when the partner has none.
        /// </summary>
        private bool Queue(HintType type)
        {
            var message = new HintMessage(Model.Hints.FirstOrDefault(hint => hint.Type == type));
            if (!message.ShowHint())
                return false;

            MessagesModule.Instance.AddMessage(message);
            return true;
        }
    }
}
