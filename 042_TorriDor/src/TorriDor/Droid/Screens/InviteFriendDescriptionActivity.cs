/*
 * Shows the description screen for one invite-friend card and lets the user start sharing it.
 * OnCreate reads a card id from the launching intent and looks the card up in the backend. It
 * fills the header, builds one row per bonus and sizes a banner image to a 2:1 box across the
 * screen. It then wires the share button, which reports each tap back to the backend with the same
 * card. The button also runs a pulse animation that loops with no exit of its own.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.UI;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Utils.Androidextensions;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;

namespace TorriDor.Droid.Screens
{
    [Activity(Theme = "@style/SyveTorTheme", LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class InviteFriendDescriptionActivity : BaseActivity
    {
        /// <summary>
        /// Set in OnCreate before the button's click handler is wired; that handler reads this
        /// field on every tap.
        /// </summary>
        private InviteFriendCard _card;
        private ImageView _backgroundImage;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.InviteFriendFirstScreen;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.invite_friend_description);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = I18N.NAVIGATION_SHARE_WITH_FRIEND;

            // Falls back to -1 when the launching intent carries no CARD_ID extra.
            var cardId = Intent.GetIntExtra("CARD_ID", -1);
            // The `as` cast yields null unless the backend returns an InviteFriendCard, and later
            // lines read _card directly, so the id must name a card of that type.
            _card = LpBackend.Instance.GetCard(cardId) as InviteFriendCard;

            var button = FindViewById<Button>(Resource.Id.button);
            button.Text = I18N.SHARE_TO_FRIENDS_BUTTON.ToUpper();
            button.Clickable = true;
            button.Click += (sender, args) => LpBackend.Instance.OnClickedInviteButtonOnInviteFriendFirstcreen(_card);
            ButtonPulseAnimation(button);

            FindViewById<TextView>(Resource.Id.header).Text = _card.Header;

            // The whole bonus block is Gone when the card has no bonuses, and the loop below then
            // adds no rows.
            FindViewById(Resource.Id.bonusCenter).Visibility = _card.InviteFriendBonuses.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
            var bonusCenter = FindViewById<ViewGroup>(Resource.Id.bonusCenter);
            foreach (var bonus in _card.InviteFriendBonuses)
            {
                // Passing false returns the row itself with layout params taken from bonusCenter;
                // the AddView call at the end of the loop attaches it.
                var bonusItem = LayoutInflater.From(this).Inflate(Resource.Layout.invite_friend_description_bonus,
                    bonusCenter, false) as ViewGroup;
                bonusItem.FindViewById<TextView>(Resource.Id.name).Text = bonus.Description;
                var addition = bonusItem?.FindViewById<ViewGroup>(Resource.Id.coins);
                // Invisible keeps the coin area's space in the row. For example, 0 points hides
                // it, while 15 points shows "+15" with the coin symbol appended.
                if (bonus.Points <= 0)
                    addition.Visibility = ViewStates.Invisible;
                else
                {
                    addition.Visibility = ViewStates.Visible;
                    bonusItem.FindViewById<TextView>(Resource.Id.count)
                        .SetTextWithLastSymbolCoin("+" + bonus.Points);
                }
                bonusCenter.AddView(bonusItem);
            }

            // The banner is full display width and half as tall; a 1080 px wide screen gives a
            // 1080x540 box.
            var displayWidth = Resources.DisplayMetrics.WidthPixels;
            _backgroundImage = FindViewById<ImageView>(Resource.Id.background_image);
            _backgroundImage.LayoutParameters.Width = displayWidth;
            _backgroundImage.LayoutParameters.Height = displayWidth / 2;
            var imageLoader = AndroidImageLoader.Get(_card.BigImage, this, _backgroundImage);
            // Center-crop makes the loaded image fill the 2:1 box whatever its own proportions
            // are.
            imageLoader.CenterCrop = true;
            imageLoader.Show();
        }

        /// <summary>
        /// Chains five scale steps around the view's centre: 0.96 to 0.98, back to 0.96, up to 1,
        /// down to 0.96, then a 2500 ms hold. One cycle lasts 3000 ms. FillAfter keeps each step's
        /// end scale on screen until the next step starts, so the button does not jump back to full
        /// size between steps.
        /// </summary>
        private void ButtonPulseAnimation(View view)
        {
            var toSmallAnim1 = new ScaleAnimation(0.96f, 0.98f, 0.96f, 0.98f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 100, FillAfter = true};
            var toSmallAnim2 = new ScaleAnimation(0.98f, 0.96f, 0.98f, 0.96f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 100, FillAfter = true};
            var toNormalAnim = new ScaleAnimation(0.96f, 1f, 0.96f, 1f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 100, FillAfter = true};
            var toSmallAnim3 = new ScaleAnimation(1, 0.96f, 1, 0.96f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 200, FillAfter = true};
            var waitAnim = new ScaleAnimation(0.96f, 0.96f, 0.96f, 0.96f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 2500, FillAfter = true};

            // Add animator listeners
            toSmallAnim1.AnimationEnd += (sender, args) => { view.StartAnimation(toSmallAnim2); };
            toSmallAnim2.AnimationEnd += (sender, args) => { view.StartAnimation(toNormalAnim); };
            toNormalAnim.AnimationEnd += (sender, args) => { view.StartAnimation(toSmallAnim3); };
            toSmallAnim3.AnimationEnd += (sender, args) => { view.StartAnimation(waitAnim); };
            // Ending the hold restarts the first step, which closes the loop.
            waitAnim.AnimationEnd += (sender, args) => { view.StartAnimation(toSmallAnim1); };

            // Start animation
            view.StartAnimation(toSmallAnim1);
        }
    }
}
