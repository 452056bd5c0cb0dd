/*
 * Lists a make-call card's numbers as buttons. The card id comes from the intent's CARD_ID extra,
 * and a missing extra reads as -1. An id the make-call module doesn't know logs an error and
 * closes the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using SyveTor.MakeCall;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.MakeCall
{
    /// <summary>
    /// A make-call card with more than one number: its text and one button per
    /// number, in the card's order; a tap dials that number through the make-call controller.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MakeCallActivity : BaseActivity
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.MakeCallCardScreen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.make_call_activity);

            var cardId = Intent.GetIntExtra("CARD_ID", -1);
            var card = MakeCallModule.Instance.GetCard(cardId);
            if (card == null)
            {
                LpLogger.LOG_E($"Make-call card not found id: {cardId}");
                // Finish does not end OnCreate, so the return keeps the views from being filled.
                Finish();
                return;
            }

            FindViewById<TextView>(Resource.Id.text).Text = card.PreviewText;

            var buttons = FindViewById<LinearLayout>(Resource.Id.buttons_container);
            foreach (var callButton in card.Buttons)
            {
                // Buttons are built in code and added in the order of card.Buttons; each click
                // handler holds its own button's phone.
                var button = new Button(this) { Text = callButton.PreviewText };
                button.Click += (sender, args) => MakeCallModule.Instance.Controller.MakeCall(callButton.Phone);
                buttons.AddView(button);
            }
        }
    }
}
