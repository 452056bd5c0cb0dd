/*
 * Shows the second invite-friend screen, where the user sees their promo code and a QR code for
 * the card and picks a share channel. OnCreate builds a list of share buttons from the card's
 * network list, then an SMS button if a handler exists, then a button that swaps the promo panel
 * for the tweet panel. It lays these buttons out in two rows and starts a pulse that jumps to a
 * random button after each cycle. When SdkInt is above 10, a Facebook share dialog is registered
 * with a callback manager. OnActivityResult forwards dialog results to that manager, and the
 * activity's own IFacebookCallback methods only log them. Back first restores the promo panel if
 * the tweet panel is showing.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Dimension = Android.Views.Animations.Dimension;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using TorriDor.Droid.Helpers;
using ZXing;
using ZXing.Common;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Uri = Android.Net.Uri;
using Result = Android.App.Result;
using Xamarin.Facebook;
using Xamarin.Facebook.Share;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Utils.Customdrawables;

namespace TorriDor.Droid.Screens
{
    [Activity(Theme = "@style/SyveTorTheme", LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait, ParentActivity = typeof(InviteFriendDescriptionActivity))]
    [MetaData("android.support.PARENT_ACTIVITY",
        Value = "frontend.activities.InviteFriendDescriptionActivity")]
    public class InviteFriendPromoCodeActivity : BaseActivity, IFacebookCallback
    {
        /// <summary>
        /// Holds one share button's icon, round background drawable and click handler.
        /// </summary>
        public class SocialNetworkRepresentation
        {
            private readonly EventHandler _onClickHandler;

            public SocialNetworkRepresentation(int iconResourceId, EventHandler onClickHandler, int background)
            {
                IconResourceId = iconResourceId;
                _onClickHandler = onClickHandler;
                Background = background;
            }

            public int IconResourceId { get; }
            public int Background { get; }
            public EventHandler OnClickHandler => _onClickHandler;
        }

        /// <summary>
        /// Filled by FilterSocialNetworks and read by OnCreate's layout loop; list order sets each
        /// button's row and position.
        /// </summary>
        private List<SocialNetworkRepresentation> _availableNetworks;
        private InviteFriendCard _card;
        /// <summary>
        /// Holds the image button of every laid-out entry. The promo-code button is always
        /// appended, so it has at least one entry when GetRandomView runs.
        /// </summary>
        private List<View> _viewsToAnimate;
        /// <summary>
        /// Created early in OnCreate and replaced on SdkInt above 10 by the instance the share
        /// dialog registers with. OnActivityResult uses whichever instance is current.
        /// </summary>
        private ICallbackManager _callbackManager;
        private ShareDialog _shareDialog;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.InviteFriendSecondScreen;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.invite_friend_promocode);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = I18N.NAVIGATION_SHARE_WITH_FRIEND;

            // Gives OnActivityResult a manager even when the Facebook branch below is skipped.
            _callbackManager = CallbackManagerFactory.Create();

            //Post
            FindViewById<ViewGroup>(Resource.Id.layout_tweet).Visibility = ViewStates.Gone;
            // The screen opens on the promo panel. The last share button and OnBackPressed toggle
            // these two panels.
            FindViewById<LinearLayout>(Resource.Id.layout_promocode).Visibility = ViewStates.Visible;

            //Get card
            var cardId = Intent.GetIntExtra("CARD_ID", -1);
            _card = LpBackend.Instance.GetCard(cardId) as InviteFriendCard;

            FindViewById<TextView>(Resource.Id.textView41).Text = I18N.YOUR_PROMOCODE;
            FindViewById<TextView>(Resource.Id.txtSum1).Text = LpBackend.Instance.InviteFriendPromoCode;
            // Codes shorter than 6 characters get the size25 dimension in pixels. For example,
            // "AB12" is resized while "ABC123" keeps the layout's size.
            if (LpBackend.Instance.InviteFriendPromoCode.Length < 6)
                FindViewById<TextView>(Resource.Id.txtSum1)
                    .SetTextSize(ComplexUnitType.Px, Resources.GetDimensionPixelSize(Resource.Dimension.size25));
            FindViewById<TextView>(Resource.Id.textView4).Text = I18N.SHARE_YOUR_PROMOCODE;

            // Get the image view
            var imageView = FindViewById<ImageView>(Resource.Id.imgView2);

            // Show QR into imageView
            ImageShower.ShowInto(_card.QrCodeLink.GenerateBitMatrix(2).ConvertBitMatrixToByteArray(), imageView);

            // Social networks
            FilterSocialNetworks(_card);
            _viewsToAnimate = new List<View>();
            // The first three buttons go in rootRow and the rest in rootRow2, except that exactly
            // four buttons all share rootRow. So 5 buttons gives 3+2, 4 gives 4+0 and 6 gives 3+3.
            // A row stays Gone unless it receives a button.
            var rootRow = FindViewById<LinearLayout>(Resource.Id.ll_Button);
            var rootRow2 = FindViewById<LinearLayout>(Resource.Id.ll_Button2);
            rootRow.Visibility = rootRow2.Visibility = ViewStates.Gone;
            for (var i = 0; i < _availableNetworks.Count; i++)
            {
                var target = i < 3 ? rootRow : rootRow2;
                // With Count of 4, every index is below 4, so all buttons go in the first row.
                if (_availableNetworks.Count == 4)
                    target = i < 4 ? rootRow : rootRow2;

                target.Visibility = ViewStates.Visible;
                var socialNetworkInfo = _availableNetworks[i];
                var button =
                    LayoutInflater.From(this).Inflate(Resource.Layout.invite_friend_promocode_button, target, false) as
                        LinearLayout;
                var buttonView = button.FindViewById<AppCompatImageButton>(Resource.Id.imageButton);
                // Each button gets the handler its representation was built with.
                buttonView.Click += socialNetworkInfo.OnClickHandler;
                buttonView.SetImageResource(socialNetworkInfo.IconResourceId);
                ViewCompat.SetBackground(buttonView, ContextCompat.GetDrawable(this, socialNetworkInfo.Background));
                _viewsToAnimate.Add(buttonView);
                target.AddView(button);
            }

            // Постинг в фейсбук
            if ((int)Build.VERSION.SdkInt > 10)
            {
                // Runs only when SdkInt is above 10; otherwise _shareDialog stays null and the
                // callback manager from earlier stays in use.
                FacebookSdk.SdkInitialize(Application.Context);
                _callbackManager = CallbackManagerFactory.Create();
                _shareDialog = new ShareDialog(this);
                // Registering this activity routes share results to OnSuccess, OnCancel and
                // OnError below.
                _shareDialog.RegisterCallback(_callbackManager, this);
            }

            // Button animations
            ButtonPulseAnimation();
        }

        /// <summary>
        /// Builds link content, setting only the fields that are non-empty. Shows nothing when the
        /// share dialog reports it cannot show link content.
        /// </summary>
        public void PostMessageToFacebook(string title, string contentUrl, string contentDescription)
        {
            if (ShareDialog.CanShow(Java.Lang.Class.FromType(typeof(ShareLinkContent))))
            {
                var linkContentBuilder = new ShareLinkContent.Builder();
                if (!string.IsNullOrEmpty(title))
                    linkContentBuilder.SetContentTitle(title);
                if (!string.IsNullOrEmpty(contentUrl))
                    linkContentBuilder.SetContentUrl(Uri.Parse(contentUrl));
                if (!string.IsNullOrEmpty(contentDescription))
                    linkContentBuilder.SetContentDescription(contentDescription);

                var linkContent = linkContentBuilder.Build();
                _shareDialog.Show(linkContent);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The Facebook dialog's result reaches the registered callbacks only through this
            // forward; the Result enum is cast to the int code the manager takes.
            _callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        /// <summary>
        /// Maps each network in the card's list to a button whose click reports the network and
        /// card.Id to the backend. Types without a case are skipped, and Twitter needs SdkInt of 11
        /// or higher. SMS and the promo-code button are then appended, in that order.
        /// </summary>
        private void FilterSocialNetworks(InviteFriendCard card)
        {
            _availableNetworks = new List<SocialNetworkRepresentation>();
            foreach (var network in card.NetworkList)
                switch (network)
                {
                    case SocialNetworkType.Twitter:
                        if ((int)Build.VERSION.SdkInt >= 11)
                            _availableNetworks.Add(new SocialNetworkRepresentation(Resource.Drawable.btn_twitter,
                                (s, e) =>
                                    LpBackend.Instance.OnClickedSocialNetworkButtonOnInviteFriendScreen(
                                        SocialNetworkType.Twitter, card.Id),
                                Resource.Drawable.bckg_btn_round_orange));
                        break;
                    case SocialNetworkType.Vk:
                        _availableNetworks.Add(new SocialNetworkRepresentation(Resource.Drawable.btn_vk,
                            (s, e) =>
                                LpBackend.Instance.OnClickedSocialNetworkButtonOnInviteFriendScreen(SocialNetworkType.Vk,
                                    card.Id),
                            Resource.Drawable.bckg_btn_round_blue));
                        break;
                    case SocialNetworkType.Fb:
                        _availableNetworks.Add(new SocialNetworkRepresentation(Resource.Drawable.btn_fb,
                            (s, e) =>
                                LpBackend.Instance.OnClickedSocialNetworkButtonOnInviteFriendScreen(SocialNetworkType.Fb,
                                    card.Id),
                            Resource.Drawable.bckg_btn_round_indigo));
                        break;
                    case SocialNetworkType.Instagram:
                        _availableNetworks.Add(new SocialNetworkRepresentation(Resource.Drawable.btn_in,
                            (s, e) =>
                                LpBackend.Instance.OnClickedSocialNetworkButtonOnInviteFriendScreen(
                                    SocialNetworkType.Instagram, card.Id),
                            Resource.Drawable.bckg_btn_round_purple));
                        break;
                }

            var sendingIntent = new Intent(Intent.ActionView, Uri.Parse("sms: ")); // Only apps that handle SMS
            sendingIntent.PutExtra("sms_body", "");
            // The SMS button is added only if at least one installed activity resolves the probe
            // intent.
            if (PackageManager.QueryIntentActivities(sendingIntent, 0).Count > 0)
                _availableNetworks.Add(new SocialNetworkRepresentation(Resource.Drawable.btn_sms,
                    (s, e) => LpBackend.Instance.OnClickedSendSmsOnInviteFriendScreen(card.Id),
                    Resource.Drawable.bckg_btn_round_yellow));

            // For cardcode
            _availableNetworks.Add(new SocialNetworkRepresentation(Resource.Drawable.btn_left,
                (s, e) =>
                {
                    // Hides the promo text and panel and shows the tweet panel; OnBackPressed
                    // reverses this.
                    FindViewById(Resource.Id.txtPromo).Visibility = ViewStates.Gone;
                    FindViewById<LinearLayout>(Resource.Id.layout_promocode).Visibility =
                        ViewStates.Gone;
                    FindViewById<ViewGroup>(Resource.Id.layout_tweet).Visibility = ViewStates.Visible;
                },
                Resource.Drawable.bckg_btn_round_pink));
        }

        public override void OnBackPressed()
        {
            // While the tweet panel is open, the first back press restores the promo view and a
            // second one leaves the screen.
            if (FindViewById<ViewGroup>(Resource.Id.layout_tweet).Visibility == ViewStates.Visible)
            {
                FindViewById(Resource.Id.txtPromo).Visibility = ViewStates.Visible;
                FindViewById<ViewGroup>(Resource.Id.layout_tweet).Visibility = ViewStates.Gone;
                FindViewById<LinearLayout>(Resource.Id.layout_promocode).Visibility = ViewStates.Visible;
            }
            else
                base.OnBackPressed();
        }

        /// <summary>
        /// Runs the same kind of step chain as the description screen, but it grows the button: 1
        /// to 1.06, back, 1 to 1.08, back over 200 ms, then a 2000 ms rest at 1. One cycle lasts
        /// 2500 ms. The lambdas capture the `view` variable itself, so reassigning it moves later
        /// steps to the new button.
        /// </summary>
        private void ButtonPulseAnimation()
        {
            var view = GetRandomView();
            var toSmallAnim1 = new ScaleAnimation(1, 1.06f, 1, 1.06f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 100, FillAfter = true};
            var toSmallAnim2 = new ScaleAnimation(1.06f, 1, 1.06f, 1, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 100, FillAfter = true};
            var toNormalAnim = new ScaleAnimation(1, 1.08f, 1, 1.08f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 100, FillAfter = true};
            var toSmallAnim3 = new ScaleAnimation(1.08f, 1f, 1.08f, 1f, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 200, FillAfter = true};
            var waitAnim = new ScaleAnimation(1, 1, 1, 1, Dimension.RelativeToSelf, 0.5f,
                Dimension.RelativeToSelf, 0.5f) {Duration = 2000, FillAfter = true};

            // Add animator listeners
            toSmallAnim1.AnimationEnd += (sender, args) => { view.StartAnimation(toSmallAnim2); };
            toSmallAnim2.AnimationEnd += (sender, args) => { view.StartAnimation(toNormalAnim); };
            toNormalAnim.AnimationEnd += (sender, args) => { view.StartAnimation(toSmallAnim3); };
            toSmallAnim3.AnimationEnd += (sender, args) => { view.StartAnimation(waitAnim); };
            waitAnim.AnimationEnd += (sender, args) =>
            {
                // After the rest, a fresh random button is picked for the next cycle; the same
                // button may come up again.
                waitAnim.Cancel();
                view = GetRandomView();
                view.StartAnimation(toSmallAnim1);
            };

            // Start animation
            view.StartAnimation(toSmallAnim1);
        }

        private View GetRandomView()
        {
            // The upper bound of Next is exclusive, so Count 5 gives indexes 0 to 4.
            var randomIndex = new Random().Next(0, _viewsToAnimate.Count);
            return _viewsToAnimate[randomIndex];
        }

        /// <summary>
        /// These callbacks only write the Facebook share result to the log.
        /// </summary>
        public void OnCancel()
        {
            LpLogger.LOG_I("[facebook] OnCancel()");
        }

        public void OnError(FacebookException p0)
        {
            LpLogger.LOG_W("[facebook] OnError()" + p0.Message);
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            LpLogger.LOG_D("[facebook] OnSuccess()" + p0);
        }
    }
}
