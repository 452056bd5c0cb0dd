/*
 * Builds the invite-a-friend screen from the card carried in the fragment's arguments. SetupView
 * only keeps the root view; SetupAction reads it, so it relies on SetupView having run first, then
 * fills the header, text, bonus lines and the guest's code and wires the share button.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Content.Actions;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.InviteFriend;
using SyveTor.InviteFriend.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.InviteFriend
{
    /// <summary>
    /// Invite a friend: the card's header and text, its bonuses with their points, the guest's
    /// invite code, and a button that shares the card's wall text (with the code and link).
    /// </summary>
    public class InviteFriendFragment : RootScreenFragment
    {
        /// <summary>
        /// Root view stored by SetupView so SetupAction can find its children; null until SetupView
        /// runs.
        /// </summary>
        private View _view;

        protected override int LayoutResource => Resource.Layout.invite_friend_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.InviteFriendScreen;

        /// <summary>
        /// The bundle is expected to hold a ShowCardAction, because SetupAction reads the card back
        /// from it.
        /// </summary>
        public static InviteFriendFragment NewInstance(Bundle arguments)
        {
            return new InviteFriendFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            _view = view;
        }

        protected override void SetupAction(BundleAction bundleAction)
        {
            // If the arguments hold any other kind of card, the layout stays as inflated, with no
            // texts and no share handler.
            if (!(Arguments.ToAction<ShowCardAction>().Card is InviteFriendCard card))
            {
                return;
            }

            _view.FindViewById<TextView>(Resource.Id.invite_friend_header).Text = card.Header;
            _view.FindViewById<TextView>(Resource.Id.description).Text = card.PreviewText;
            var bonuses = _view.FindViewById<LinearLayout>(Resource.Id.bonuses_container);
            foreach (var bonus in card.InviteFriendBonuses)
            {
                // Each bonus gets one plain text view, and its points appear only when positive: a
                // description "First visit" with 50 points reads "First visit +50", while with 0
                // points it reads "First visit".
                bonuses.AddView(new TextView(Context) { Text = bonus.Points > 0 ? $"{bonus.Description} +{bonus.Points}" : bonus.Description });
            }

            _view.FindViewById<TextView>(Resource.Id.code_digital_hint_text_view).Text = I18N.SHARE_YOUR_PROMOCODE;
            _view.FindViewById<TextView>(Resource.Id.code_digital_text_view).Text = InviteFriendModule.Instance.InviteFriendPromoCode;

            var share = _view.FindViewById<Button>(Resource.Id.button);
            share.Text = I18N.SHARE_TO_FRIENDS_BUTTON;
            share.Click += (sender, args) =>
            {
                // The wall text is chosen first: choosing it sets the card's link.
                var text = card.GetWallText();
                var intent = new Intent(Intent.ActionSend);
                intent.SetType("text/plain");
                // With a null or empty link only the wall text is sent; otherwise the text and the
                // link are joined by one space.
                intent.PutExtra(Intent.ExtraText, string.IsNullOrEmpty(card.LpLink) ? text : text + " " + card.LpLink);
                StartActivity(intent);
            };
        }
    }
}
