/*
 * Handles a click on a call card by counting its buttons: with none it only logs an error, with
 * one it passes that button's phone to MakeCall, and with two or more it asks the frontend to show
 * the card's screen so the user can choose a number.
 */
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.MakeCall.Model;

namespace SyveTor.MakeCall
{
    /// <inheritdoc />
    [AnalyticsAttribute]
    public class MakeCallController : BaseModuleController<MakeCallModule, MakeCallModel, IMakeCallFrontend>
    {
        /// <inheritdoc />
        public MakeCallController(IMakeCallFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// Обработчик клика.
        /// </summary>
        public void OnClickedAsync(MakeCallCard makeCallCard)
        {
            var buttonsSize = makeCallCard.Buttons.Count;
            if (buttonsSize == 0)
            {
                LpLogger.LOG_E("MakeCallCard has no phones. Id: " + makeCallCard.Id);
            }
            else if (buttonsSize == 1)
            {
                // A single button whose phone is null or empty is logged the same way as a card
                // with no buttons, and MakeCall is not reached.
                if(string.IsNullOrEmpty(makeCallCard.Buttons[0].Phone))
                {
                    LpLogger.LOG_E("MakeCallCard has no phones. Id: " + makeCallCard.Id);
                    return;
                }

                MakeCall(makeCallCard.Buttons[0].Phone);
            }
            else
            {
                Frontend.ShowMakeCallCardScreen(makeCallCard);
            }
        }
    }
}
