/*
 * Hosts a WebView, either as a frameless dialog or embedded in an activity, for social posting,
 * liking, following, TripAdvisor reviews and plain URL display, chosen by an ActionType. Each
 * NewInstance overload stores a different subset of arguments, and OnCreate reads all of them, so
 * keys an overload skipped come back as null, 0 or false. OnCreateView builds the toolbar and a
 * MyWebViewClient set up for the action. OnStart registers script interfaces and loads the first
 * page once, and OnDismiss reports which follow-up check the client flagged. OnStart and OnDismiss
 * rely on the WebView and client created in OnCreateView.
 */
using System;
using TorriDor.Droid;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Support.V4.App;
using Android.Runtime;
using Android.Support.V4.Content;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Social;
using SyveTor.InviteFriend.Model;
using SyveTor.OpenUrl.Model;
using SyveTor.Core.UI;
using Java.Interop;
using Android.Graphics;
using Android.Support.V7.Widget;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Android.Net;
using TorriDor.Droid.Base.Utils;

namespace TorriDor.Droid.Fragments
{
    public class WebViewDialogFragment : SafeDialogFragment
    {
        private ActionType _actionType;
        private string _url;
        private string _message;
        private string _groupId;
        private int _cardId;
        private WebView _webView;
        private MyWebViewClient _webViewClient;
        private bool _isSecured;

        /// <summary>
        /// Stored in the bundle as its int value, so the order of the members decides what an
        /// existing bundle decodes to; appending new members keeps old values valid.
        /// </summary>
        public enum ActionType
        {
            VkPost, FbPost, TwPost, OkPost, TripAdvPost, FbLike, VkLike, ShowUrl, ActionFinished, FollowInstagram
        }

        /// <summary>
        /// Stores only the action and card id; the URL, message and group read back as null and
        /// IS_SECURED as false, so the card must carry everything the action needs.
        /// </summary>
        public static WebViewDialogFragment NewInstance(ActionType type,
            InviteFriendCard card)
        {
            var fragment = new WebViewDialogFragment();
            var bundle = new Bundle();

            bundle.PutInt("DIALOG_ID_BUTTON", (int)type);
            bundle.PutInt("CARD_ID", card.Id);

            fragment.Arguments = bundle;

            return fragment;
        }

        /// <summary>
        /// No card id is stored, so _cardId reads as 0, and the group id is an empty string rather
        /// than null.
        /// </summary>
        public static WebViewDialogFragment NewInstance(ActionType type,
            string url, string message, bool isSecured)
        {
            var fragment = new WebViewDialogFragment();

            var bundle = new Bundle();

            bundle.PutInt("DIALOG_ID_BUTTON", (int)type);
            bundle.PutString("SOCIAL_POST_URL", url);
            bundle.PutString("SOCIAL_POST_MESSAGE", message);
            bundle.PutString("SOCIAL_POST_GROUP_ID", "");
            bundle.PutBoolean("IS_SECURED", isSecured);

            fragment.Arguments = bundle;

            return fragment;
        }

        /// <summary>
        /// Stores no message or group, so both read back as null.
        /// </summary>
        public static WebViewDialogFragment NewInstance(ActionType type,
            string url, int cardID)
        {
            var fragment = new WebViewDialogFragment();

            var bundle = new Bundle();

            bundle.PutInt("DIALOG_ID_BUTTON", (int)type);
            bundle.PutString("SOCIAL_POST_URL", url);
            bundle.PutInt("CARD_ID", cardID);

            fragment.Arguments = bundle;

            return fragment;
        }


        public static WebViewDialogFragment NewInstance(ActionType type,
            string url, string message, string groupId, int cardId)
        {
            var fragment = new WebViewDialogFragment();

            var bundle = new Bundle();

            bundle.PutInt("DIALOG_ID_BUTTON", (int)type);
            bundle.PutString("SOCIAL_POST_URL", url);
            bundle.PutString("SOCIAL_POST_MESSAGE", message);
            bundle.PutString("SOCIAL_POST_GROUP_ID", groupId);
            bundle.PutInt("CARD_ID", cardId);

            fragment.Arguments = bundle;

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Only a dialog gets the frameless style; when embedded in an activity, the fragment
            // draws inside the host's layout.
            if (ShowsDialog)
            {
                SetStyle(Android.Support.V4.App.DialogFragment.StyleNoFrame, Resource.Style.BlueTheme);
            }

            _actionType = (ActionType)Arguments.GetInt("DIALOG_ID_BUTTON");
            _url = Arguments.GetString("SOCIAL_POST_URL");
            _message = Arguments.GetString("SOCIAL_POST_MESSAGE");
            _groupId = Arguments.GetString("SOCIAL_POST_GROUP_ID");
            _cardId = Arguments.GetInt("CARD_ID");
            _isSecured = Arguments.GetBoolean("IS_SECURED");
        }

        public override void OnResume()
        {
            base.OnResume();
            // WebView.OnResume and OnPause exist from API 11; the null check covers calls made
            // before OnCreateView has assigned the view.
            if ((int)Build.VERSION.SdkInt > 10 && _webView != null)
            {
                _webView.OnResume();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            if ((int)Build.VERSION.SdkInt > 10 && _webView != null)
            {
                _webView.OnPause();
            }
        }



        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.FragmentWebView, null);
            var toolbar = v.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // The back arrow is tinted with the white background colour using SrcIn, which keeps
            // the icon's shape and replaces its colour.
            var arrow = ContextCompat.GetDrawable(Context, Resource.Drawable.ic_arrow_back_white_24dp);
            var color = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.white_background));
            arrow.SetColorFilter(color, PorterDuff.Mode.SrcIn);
            toolbar.NavigationIcon = arrow;
            toolbar.SetNavigationOnClickListener(new WebViewDialognavigationOnClickListener(this));
            _webView = v.FindViewById<WebView>(Resource.Id.webView);
            _webView.Settings.JavaScriptEnabled = true;

            // For the post cases the card must be an InviteFriendCard: the as-casts give null for
            // any other card, and the member access then throws.
            var baseCard = LpBackend.Instance.GetCard(_cardId);
            switch (_actionType)
            {
                case ActionType.VkPost:
                case ActionType.FbPost:
                // Facebook and Odnoklassniki posts reuse the Belmemex wall text; only Twitter
                // gets its own text.
                case ActionType.OkPost:
                    _webViewClient = new MyWebViewClient(_actionType, (baseCard as InviteFriendCard).GetWallText(), (baseCard as InviteFriendCard).LpLink, v, Dialog, _cardId);
                    break;
                // Twitter gets the same wall text and link as the cases above and differs only in
                // its case label.
                case ActionType.TwPost:
                    _webViewClient = new MyWebViewClient(_actionType, (baseCard as InviteFriendCard).GetWallText(), (baseCard as InviteFriendCard).LpLink, v, Dialog, _cardId);
                    break;
                case ActionType.FbLike:
                case ActionType.VkLike:
                case ActionType.ShowUrl:
                case ActionType.TripAdvPost:
                case ActionType.FollowInstagram:
                    // These actions take the message and URL from the arguments instead of the
                    // card, so they depend on the overload that supplied them.
                    _webViewClient = new MyWebViewClient(_actionType, _message, _url, v, Dialog, _cardId);
                    break;
            }

            _webView.SetWebViewClient(_webViewClient);

            return v;
        }

        /// <summary>
        /// Toolbar back button: steps back through the WebView's history first, and only when there
        /// is none closes the screen, dismissing the dialog or finishing the host activity when the
        /// fragment is embedded.
        /// </summary>
        public class WebViewDialognavigationOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            WebViewDialogFragment _fragment;
            public WebViewDialognavigationOnClickListener(WebViewDialogFragment fragment)
            {
                _fragment = fragment;
            }

            public void OnClick(View v)
            {
                if (_fragment._webView.CanGoBack())
                {
                    _fragment._webView.GoBack();
                    return;
                }
                if (_fragment.ShowsDialog)
                {
                    _fragment.Dismiss();
                }
                else
                {
                    _fragment.Activity.Finish();
                }
            }
        }

        public override void OnStart()
        {
            base.OnStart();

            // OnStart runs each time the fragment becomes visible again; a non-empty URL means a
            // page was already loaded, so returning here keeps the interfaces from being added
            // twice and the current page from reloading.
            if (!string.IsNullOrEmpty(_webView.Url))
            {
                return;
            }

            var baseCard = LpBackend.Instance.GetCard(_cardId);

            // Interfaces are added before any LoadUrl below so the first page's scripts can reach
            // them.
            _webViewClient.AddJavaScriptInterfaces(Activity, _webView);
            switch (_actionType)
            {
                case ActionType.VkPost:
                    _webView.LoadUrl(BelmemexAuth.AuthorizeUri());
                    break;
                case ActionType.FbPost:
                    // JavaScript is switched off only for the Facebook post login page; the other
                    // cases leave it on as set in OnCreateView.
                    _webView.Settings.JavaScriptEnabled = false;
                    _webView.LoadUrl(FacebookAuth.AuthorizeUri());
                    break;
                case ActionType.TwPost:
                    // Twitter registers its receiver but loads no page here.
                    var twitterJsInterface = new TwitterJavaScriptInterface(baseCard as InviteFriendCard, Dialog, View);

                    _webView.AddJavascriptInterface(twitterJsInterface, "HTMLOUT");

                    break;
                case ActionType.OkPost:
                    _webView.Settings.JavaScriptEnabled = true;
                    _webView.LoadUrl(OdnoklassnikiAuth.AuthorizeUri);
                    break;
                case ActionType.TripAdvPost:
                    var lrt = LpBackend.Instance.GetCard(_cardId) as AddReviewTripadvisorCard;
                    _webView.AddJavascriptInterface(new TripAdvisorJavaScriptInterface(lrt), "HTMLOUT");
                    _webView.LoadUrl(this._url);
                    break;
                case ActionType.FbLike:
                    // Each like or follow skips the login page when the backend already holds a
                    // session for that network, and goes straight to the client's token handler.
                    if (LpBackend.Instance.IsLoggedIn(SocialNetworkType.Facebook))
                    {
                        _webViewClient.OnRecievedAccessTokenLikeFb(_webView);
                    }
                    else
                    {
                        _webView.LoadUrl(FacebookAuth.AuthorizeUri());
                    }
                    break;
                case ActionType.FollowInstagram:
                    if (LpBackend.Instance.IsLoggedIn(SocialNetworkType.Instagram))
                    {
                        _webViewClient.OnRecievedAccessTokenInstagram(_webView);
                    }
                    else
                    {
                        _webView.LoadUrl(InstagramUtils.AuthorizeUri());
                    }
                    break;
                case ActionType.VkLike:
                    if (LpBackend.Instance.IsLoggedIn(SocialNetworkType.Vk))
                    {
                        _webViewClient.OnRecievedAccessTokenLikeVk(_webView);
                    }
                    else
                    {
                        _webView.LoadUrl(BelmemexAuth.AuthorizeUri());
                    }
                    break;
                case ActionType.ShowUrl:
                    // The trigger receiver is added only for OpenUrlCards marked as trigger cards,
                    // and before LoadUrl so the loaded page can use it.
                    if (baseCard is OpenUrlCard && (baseCard as OpenUrlCard).IsTriggerCard())
                    {
                        _webView.AddJavascriptInterface(new OpenUrlTriggerInterface(Dialog, baseCard as OpenUrlCard), "HTMLOUT");
                    }
                    _webView.LoadUrl(_url);

                    // These settings are applied after LoadUrl is issued; pinch zoom stays
                    // available, while the on-screen zoom buttons, which can be set from API 11,
                    // are hidden.
                    _webView.Settings.BuiltInZoomControls = true;
                    if ((int)Build.VERSION.SdkInt >= 11)
                    {
                        _webView.Settings.DisplayZoomControls = false;
                    }
                    _webView.Settings.JavaScriptEnabled = true;
                    _webView.Settings.DomStorageEnabled = true;
                    // NarrowColumns lets the WebView fit text columns to the screen width.
                    _webView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.NarrowColumns);
                    break;
            }
        }

        public override ApplicationScreenType ScreenType
        {
            get
            {
                // Only TripAdvPost and VkLike map to their own screen types; all others,
                // ActionFinished included, report Default.
                switch (_actionType)
                {
                    case ActionType.TripAdvPost:
                        return ApplicationScreenType.FollowTripadvisorScreen;
                    case ActionType.FbLike:
                        return ApplicationScreenType.Default;
                    case ActionType.VkLike:
                        return ApplicationScreenType.FollowGroupBelmemexScreen;
                    case ActionType.FollowInstagram:
                        return ApplicationScreenType.Default;
                    case ActionType.ActionFinished:
                        return ApplicationScreenType.Default;
                    default:
                        return ApplicationScreenType.Default;
                }
            }
        }

        /// <summary>
        /// Reports the exit to the backend and says which like or follow check should run; Facebook
        /// takes precedence over Belmemex, and Belmemex over Instagram, when several flags are
        /// set.
        /// </summary>
        public override void OnDismiss(IDialogInterface p0)
        {
            base.OnDismiss(p0);

            // Default is reported when no flag is set; _isSecured is false and _cardId is 0 when
            // the chosen overload stored neither.
            var type = InternalWebViewType.Default;
            if (_webViewClient.FlagCheckFacebookLike)
            {
                type = InternalWebViewType.FacebookLike;
            }
            else if (_webViewClient.FlagCheckBelmemexLike)
            {
                type = InternalWebViewType.FollowGroupBelmemex;
            }
            else if (_webViewClient.FlagCheckInstagram)
            {
                type = InternalWebViewType.InstagramLike;
            }

            LpBackend.Instance.OnExitFromInternalWebView(type, _isSecured, _cardId);
        }
    }
}
