/*
 * Base for messages that show a Hint: the hint header becomes the message text, a Continue button
 * closes it, and subclasses supply display conditions through SetupConditions. Creating the
 * frontend message calls OnStartShowingHint, which logs analytics and records per-type timestamps
 * in the hints model or sets static flags shared by every instance. The MainScreenFirstPresent
 * timestamp is written when Continue is pressed instead, so it marks dismissal rather than
 * display.
 */
using System;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using SyveTor.Core.Utils;
using SyveTor.Hints;
using SyveTor.Hints.Model;

namespace SyveTor.Core.Messages
{
    public abstract class HintMessage : Message
    {
        public Hint Hint { get; set; }

        public static bool OLOLO_HINTS_DEBUG_MODE_SHOW_ALWAYS = false;
        public static bool WasBonusCardOnMainScreenShown = false;
        public static bool WasFirstPresentOnMainScreenShown = false;
        public static bool WasPointsHintOnPresentScreenShown = false;
        public static bool WasDigitalCodeHintShown = false;

        /// <summary>
        /// A null hint gives null message text and skips SetupConditions; the Continue callback
        /// reads Hint only when pressed, so it sees whatever the settable property holds then.
        /// </summary>
        public HintMessage(Hint hint) : base(hint?.Header, null, -1, 0)
        {
            Hint = hint;
            SetPositiveButton(I18N.CONTINUE, () =>
            {
                if (Hint != null)
                {
                    if (Hint.Type == HintType.MainScreenFirstPresent)
                    {
                        HintsModule.Instance.Model.HintMainScreenFirstPresentTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
                        HintsModule.Instance.Save();
                    }
                }
            });
            if (Hint != null)
            {
                // SetupConditions is dispatched from the base constructor, so the override runs
                // before the derived constructor's body and can rely only on Hint and field
                // initializers.
                SetupConditions();
            }
        }

        /// <summary>
        /// Tells the queue to drop this message when its conditions fail.
        /// </summary>
        public override bool RemoveFromQueueWhenConditionsFailed => true;

        public override IMessage InitFrontendMessage()
        {
            var frontend = LpBackend.Instance.Frontend.CreateHintMessage(this);
            // Recording happens after the frontend object is built, so a throw from
            // CreateHintMessage records nothing.
            OnStartShowingHint(Hint.Type);
            return frontend;
        }

        public void OnStartShowingHint(HintType type)
        {
            // Analytics uses Hint.Type while the switch uses the type argument;
            // InitFrontendMessage passes the same value for both.
            Engine.Instance.Analytics.HINT_OPENED(Hint.Type);
            switch (type)
            {
                case HintType.MainScreenBonusCard:
                    HintsModule.Instance.Model.HintBonusCardOnMainScreenShownTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
                    WasBonusCardOnMainScreenShown = true;
                    break;
                case HintType.MainScreenFirstPresent:
                    WasFirstPresentOnMainScreenShown = true;
                    break;
                case HintType.PresentScreenPoints:
                    WasPointsHintOnPresentScreenShown = true;
                    break;
                case HintType.PresentScreenHowToGetPresent:
                    HintsModule.Instance.Model.HintGetPresentComixShownTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
                    break;
                case HintType.SumScreenHowToUseBonusCard:
                    HintsModule.Instance.Model.HintUseBonusCardComixShownTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
                    break;
            }
            // Both hints and content are saved after every hint, even types that changed neither.
            HintsModule.Instance.Save();
            Engine.Instance.Content.Save();
        }

        public abstract void SetupConditions();
    }
}
