/*
 * A WebViewClient for a dialog's WebView that reacts to each page the view starts and finishes
 * loading, dispatching on the ActionType it was built with. The Post handlers read an access token
 * from the page URL, store it on the engine user, close the dialog and continue the invite flow
 * through LpBackend. The Like and Follow handlers store the token and reload the target URL once.
 * Because OnPageStarted and OnPageFinished run the same dispatch, the handlers guard against
 * acting twice, either by checking whether the dialog is still showing or with a per-instance
 * flag. For ShowUrl, a trigger card fires on a URL substring or on a regex matched against a fresh
 * download of the page, and small Java-backed helpers give page JavaScript a native time picker.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Interop;
using SyveTor.Core;
using SyveTor.InviteFriend.Model;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Content.Model;
using SyveTor.Core.Social;
using SyveTor.Core.Utils;
using TorriDor.Droid.Messages;
using TorriDor.Droid.Screens;
using SyveTor.OpenUrl.Model;
using Object = Java.Lang.Object;
using Uri = Android.Net;
using Android.Net;

namespace TorriDor.Droid.Fragments
{
    //Note: This code create common WebView client that will intercept in-app OAuth login
    //(Our user has to log in inside on facebook page).
    public class MyWebViewClient : WebViewClient
    {
        /// <summary>
        /// Set once in the constructor; it selects the handler that both page events dispatch to.
        /// </summary>
        private readonly WebViewDialogFragment.ActionType _actionType;
        private readonly string _message;
        /// <summary>
        /// The target page that the Like and Follow handlers load again once a token has been
        /// stored; it is also passed to SocialMessage in Auth_navigatedOk.
        /// </summary>
        private readonly string _url;
        /// <summary>
        /// The container view. The handlers make it visible when an auth page loads without a
        /// token, so the user can sign in.
        /// </summary>
        private readonly View _view;
        private readonly ProgressBar _progressBar;
        private readonly Dialog _dialog;
        /// <summary>
        /// The card id passed to LpBackend.GetCard and to the invite and trigger callbacks.
        /// </summary>
        private readonly int _cardId;
        /// <summary>
        /// These three flags start false for each instance and turn true after the first reload of
        /// _url. Later page events that still carry a token store it again but do not reload.
        /// </summary>
        private bool _flagCheckFacebookLike;
        private bool _flagCheckFollowInstagram;
        private bool _flagCheckBelmemexLike;
        /// <summary>
        /// Only read and written through FlagCheckTripAdvisorPost; no code in this class sets it.
        /// </summary>
        private bool _flagCheckTripAdvisorPost;

        /// <summary>
        /// The view must contain pbWebView. The progress bar is looked up once here and hidden by
        /// the handlers.
        /// </summary>
        public MyWebViewClient(WebViewDialogFragment.ActionType actionType, string message, string url, View view, Dialog dialog, int cardID)
        {
            _actionType = actionType;
            _message = message;
            _url = url;
            _view = view;
            _progressBar = _view.FindViewById<ProgressBar>(Resource.Id.pbWebView);
            _dialog = dialog;
            _cardId = cardID;
        }

        //called when loading of web page has started, this is good place to intercept call if you don't trust
        //"did finish" event on all android versions
        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

            // The handlers read view.Url, the WebView's current address, rather than the url
            // argument.
            switch (_actionType)
            {
                case WebViewDialogFragment.ActionType.VkPost:
                    Auth_navigatedVk(view.Url);
                    break;
                case WebViewDialogFragment.ActionType.FbPost:
                    Auth_navigatedFb(view.Url);
                    break;
                case WebViewDialogFragment.ActionType.TwPost:
                    // TwPost and TripAdvPost always hide the spinner. Their handlers inject a
                    // script that hands the page HTML to the HTMLOUT JavaScript object.
                    _progressBar.Visibility = ViewStates.Gone;
                    Auth_navigatedTw(view);
                    break;
                case WebViewDialogFragment.ActionType.OkPost:
                    Auth_navigatedOk(view);
                    break;
                case WebViewDialogFragment.ActionType.TripAdvPost:
                    OnTripAdvisorPageLoaded(view);
                    _progressBar.Visibility = ViewStates.Gone;
                    break;
                case WebViewDialogFragment.ActionType.FbLike:
                    Auth_navigatedFbLike(view);
                    break;
                case WebViewDialogFragment.ActionType.FollowInstagram:
                    Auth_navigatedInstagram(view);
                    break;
                case WebViewDialogFragment.ActionType.VkLike:
                    Auth_navigatedVkLike(view);
                    break;
                // Trigger cards are checked only once the page has finished loading.
                case WebViewDialogFragment.ActionType.ShowUrl:
                case WebViewDialogFragment.ActionType.ActionFinished:
                    break;
                default:
                    break;
            }
        }
        //Called when web page has been loaded, on some droid versions does not function as expected

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            //https://code.google.com/p/android/issues/detail?id=193441
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                CookieManager.Instance.Flush();
            }
            else
            {
                CookieSyncManager.Instance.Sync();
            }
            // A page whose title is exactly "403 Forbidden" closes the dialog and skips every
            // handler below.
            if (view.Title == "403 Forbidden")
            {
                _dialog.Dismiss();
                return;
            }
            // On the auth callback address, a FollowInstagram or FbLike dialog closes if the
            // backend already reports that network as logged in. The switch below still runs
            // afterwards.
            if (url.Contains("rewards-auth.example/facebook_auth"))
            {
                if (_actionType == WebViewDialogFragment.ActionType.FollowInstagram &&
                    LpBackend.Instance.IsLoggedIn(SocialNetworkType.Instagram))
                {
                    _dialog.Dismiss();
                }
                if (_actionType == WebViewDialogFragment.ActionType.FbLike &&
                    LpBackend.Instance.IsLoggedIn(SocialNetworkType.Facebook))
                {
                    _dialog.Dismiss();
                }
            }
            switch (_actionType)
            {
                case WebViewDialogFragment.ActionType.VkPost:
                    Auth_navigatedVk(view.Url);
                    break;
                case WebViewDialogFragment.ActionType.FbPost:
                    Auth_navigatedFb(view.Url);
                    break;
                case WebViewDialogFragment.ActionType.TwPost:
                    _progressBar.Visibility = ViewStates.Gone;
                    Auth_navigatedTw(view);
                    break;
                case WebViewDialogFragment.ActionType.OkPost:
                    Auth_navigatedOk(view);
                    break;
                case WebViewDialogFragment.ActionType.TripAdvPost:
                    OnTripAdvisorPageLoaded(view);
                    _progressBar.Visibility = ViewStates.Gone;
                    break;
                case WebViewDialogFragment.ActionType.FbLike:
                    Auth_navigatedFbLike(view);
                    break;
                case WebViewDialogFragment.ActionType.FollowInstagram:
                    Auth_navigatedInstagram(view);
                    break;
                case WebViewDialogFragment.ActionType.VkLike:
                    Auth_navigatedVkLike(view);
                    break;
                case WebViewDialogFragment.ActionType.ShowUrl:
                    
                      // Only an OpenUrlCard whose IsTriggerCard is true is checked. A null result
                      // from GetCard, or a card of any other kind, only hides the spinner.
                      Card  baseCard = LpBackend.Instance.GetCard(_cardId);
                        if (baseCard is OpenUrlCard && ((baseCard as OpenUrlCard).IsTriggerCard()))
                        {
                            var openUrlCard = (baseCard as OpenUrlCard);
                            // Both trigger kinds can run for the same page. The regex check runs
                            // asynchronously on view.OriginalUrl, and the navigation check runs
                            // synchronously on view.Url.
                            if (!string.IsNullOrWhiteSpace(openUrlCard.TriggerHtmlRegex))
                            {
                                OnTriggeredOpenUrlCardPageLoaded(view.OriginalUrl, openUrlCard);
                            }
                            if (!string.IsNullOrWhiteSpace(openUrlCard.TriggerNavigatingUrl))
                            {
                                string newUrl = view.Url;
                                // This is a plain substring test. A TriggerNavigatingUrl of
                                // "/thanks" matches any address that contains it, query string
                                // included, and the full address is passed to the backend.
                                if (newUrl.Contains(openUrlCard.TriggerNavigatingUrl))
                                {
                                    _dialog.Dismiss();
                                    LpBackend.Instance.OnOpenUrlCardTriggered(openUrlCard.Id, newUrl);
                                }
                            }
                        }
                    
                    _progressBar.Visibility = ViewStates.Gone;
                    break;
                case WebViewDialogFragment.ActionType.ActionFinished:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returning true keeps the WebView from loading the URL; returning false or the base
        /// result lets it load.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // This exact address always loads inside the WebView.
            if (url == "http://google.com")
            {
                return false;
            }
            // A tel: link goes to the frontend's MakeCall with the four-character scheme removed,
            // so "tel:+123" calls "+123", and it is never loaded.
            if (url.StartsWith("tel:"))
            {
                LpBackend.Instance.Frontend.MakeCall(url.Substring(4));
                return true;
            }
            // Any URL containing this fragment is kept from loading.
            if (url.Contains("m.odnoklassniki"))
            {
                return true;
            }
            return base.ShouldOverrideUrlLoading(view, url);
        }

        /// <summary>
        /// On the first page event that carries a token, the token is stored and _url is reloaded.
        /// Later events only store it again, because the reload has set _flagCheckBelmemexLike. If
        /// there is no token, the page stays as it is with the spinner hidden.
        /// </summary>
        private void Auth_navigatedVkLike(WebView webView)
        {
            _progressBar.Visibility = ViewStates.Gone;
            string token = BelmemexAuth.GetAccessToken(webView.Url);
            if (!string.IsNullOrWhiteSpace(token))
            {
                Engine.Instance.User.AddSocialToken(SocialNetworkType.Vk, token);
                if (_flagCheckBelmemexLike)
                {
                    return;
                }
                OnRecievedAccessTokenLikeVk(webView);
                return;
            }
            return;
        }

        public void OnRecievedAccessTokenLikeVk(WebView webView)
        {
            // The flag is set only after the reload is requested. Auth_navigatedVkLike checks it
            // to avoid reloading again.
            webView.LoadUrl(_url);
            _flagCheckBelmemexLike = true;
        }

        private void Auth_navigatedVk(String url)
        {
            string token = BelmemexAuth.GetAccessToken(url);
            if (!string.IsNullOrWhiteSpace(token))
            {
                // The page's start and finish both bring the token; only the first closes the
                // dialog and continues the invite.
                if (!_dialog.IsShowing)
                {
                    return;
                }
                Engine.Instance.User.AddSocialToken(SocialNetworkType.Vk, token);
                _dialog.Dismiss();
                LpBackend.Instance.OnClickedSocialNetworkButtonOnInviteFriendScreen(SocialNetworkType.Vk, _cardId);
            }
            else
            {
                // No token yet: the login page is shown and the spinner hidden so the user can
                // sign in.
                _view.Visibility = ViewStates.Visible;
                _progressBar.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Follows the same store-then-reload-once pattern as Auth_navigatedVkLike, with
        /// FacebookAuth parsing the token and _flagCheckFacebookLike as the guard.
        /// </summary>
        private void Auth_navigatedFbLike(WebView webView)
        {
            _progressBar.Visibility = ViewStates.Gone;
            string token = FacebookAuth.GetAccessToken(webView.Url);
            if (!string.IsNullOrWhiteSpace(token))
            {
                Engine.Instance.User.AddSocialToken(SocialNetworkType.Facebook, token);
                if (_flagCheckFacebookLike)
                {
                    return;
                }
                OnRecievedAccessTokenLikeFb(webView);
                return;
            }
        }

        /// <summary>
        /// Follows the same pattern, with InstagramUtils parsing the token and
        /// _flagCheckFollowInstagram as the guard.
        /// </summary>
        private void Auth_navigatedInstagram(WebView webView)
        {
            _progressBar.Visibility = ViewStates.Gone;
            string token = InstagramUtils.GetAccessToken(webView.Url);
            if (!string.IsNullOrWhiteSpace(token))
            {
                Engine.Instance.User.AddSocialToken(SocialNetworkType.Instagram, token);
                if (_flagCheckFollowInstagram)
                {
                    return;
                }
                OnRecievedAccessTokenInstagram(webView);
                return;
            }
            return;
        }

        public void OnRecievedAccessTokenInstagram(WebView webView)
        {
            webView.LoadUrl(_url);
            _flagCheckFollowInstagram = true;
        }

        public void OnRecievedAccessTokenLikeFb(WebView webView)
        {
            webView.LoadUrl(_url);
            _flagCheckFacebookLike = true;
        }

        /// <summary>
        /// Works like Auth_navigatedVk for the Facebook token. The IsShowing check stops the second
        /// page event from repeating the invite.
        /// </summary>
        private void Auth_navigatedFb(String url)
        {
            string token = FacebookAuth.GetAccessToken(url);
            if (!string.IsNullOrWhiteSpace(token))
            {
                if (!_dialog.IsShowing)
                {
                    return;
                }
                Engine.Instance.User.AddSocialToken(SocialNetworkType.Facebook, token);
                _dialog.Dismiss();
                LpBackend.Instance.OnClickedSocialNetworkButtonOnInviteFriendScreen(SocialNetworkType.Facebook, _cardId);
            }
            else
            {
                _view.Visibility = ViewStates.Visible;
                _progressBar.Visibility = ViewStates.Gone;
            }
        }

        private void Auth_navigatedOk(WebView webView)
        {
            string accessUrl = webView.Url;
            var msg = new SocialMessage(_message, _url);
            // The as-cast yields null when _cardId does not refer to an InviteFriendCard. That
            // null is then passed to GetCode.
            var inviteFriendCard = LpBackend.Instance.GetCard(_cardId) as InviteFriendCard;

            // When the URL carries a code, the dialog closes and the code is handed to
            // OdnoklassnikiAuth. Otherwise the page is shown only while GetCodeOK is false.
            if (OdnoklassnikiAuth.ContainsCode(accessUrl))
            {
                _dialog.Dismiss();
                OdnoklassnikiAuth.GetCode(accessUrl, inviteFriendCard);
            }
            else if (!OdnoklassnikiAuth.GetCodeOK)
            {
                _view.Visibility = ViewStates.Visible;
                _progressBar.Visibility = ViewStates.Gone;
            }
        }

        private void Auth_navigatedTw(WebView webView)
        {
            // Once the URL holds access_token, nothing is injected. Before that, each page event
            // runs a script that sends the whole document markup to window.HTMLOUT.println.
            if (webView.Url.Contains("access_token"))
            {
                return;
            }
            webView.LoadUrl(
                "javascript:window.HTMLOUT.println('<head>'+document.getElementsByTagName('html')[0].innerHTML+'</head>');");
        }

        public void OnTripAdvisorPageLoaded(WebView webView)
        {
            // Injects the same markup-dumping script on every page event, with no URL check.
            webView.LoadUrl("javascript:window.HTMLOUT.println('<head>'+document.getElementsByTagName('html')[0].innerHTML+'</head>');");
        }

        /// <summary>
        /// Downloads the page again with WebClient, outside the WebView and its cookies. The dialog
        /// closes and the card fires when the regex matches anywhere in the html; a page that
        /// cannot be downloaded fires nothing.
        /// </summary>
        public async void OnTriggeredOpenUrlCardPageLoaded(string url, OpenUrlCard card)
        {
            // Being async void, the method returns to OnPageFinished before the download
            // completes. The match, the dismissal and the trigger happen later, when the task
            // finishes.
            var webClient = new System.Net.WebClient();
            try
            {
                var html=await webClient.DownloadStringTaskAsync(url);
                if (System.Text.RegularExpressions.Regex.IsMatch(html, card.TriggerHtmlRegex))
                {
                    _dialog.Dismiss();

                    // Unlike the navigation trigger, this call passes only the card id, not the
                    // page address.
                    LpBackend.Instance.OnOpenUrlCardTriggered(card.Id);
                }
            }
            catch (System.Net.WebException e)
            {
                LpLogger.LOG_W("Cannot download the trigger page: " + url, e);
            }
        }

        public bool FlagCheckFacebookLike
        {
            get { return _flagCheckFacebookLike; }
        }

        public bool FlagCheckBelmemexLike
        {
            get { return _flagCheckBelmemexLike; }
        }

        public bool FlagCheckInstagram
        {
            get { return _flagCheckFollowInstagram; }
        }

        /// <summary>
        /// A plain read/write holder; no code in this class consults it.
        /// </summary>
        public bool FlagCheckTripAdvisorPost {
            get { return _flagCheckTripAdvisorPost;  }
            set { _flagCheckTripAdvisorPost = value; }
        }

        public void AddJavaScriptInterfaces(Android.Support.V4.App.FragmentActivity activity, WebView webView)
        {
        }
        /// <summary>
        /// Removes every cookie so a later login starts signed out. API 21 and later use the
        /// callback overload with ValueCallBack; older versions use RemoveAllCookie.
        /// </summary>
        public static void ClearWebViewCache()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                CookieManager.Instance.RemoveAllCookies(new ValueCallBack());
            }
            else
            {
                CookieManager.Instance.RemoveAllCookie();
            }
        }
    }
        /// <summary>
        /// Receives the cookie-removal result and ignores it. It extends Java.Lang.Object so it can
        /// be passed to the Java API.
        /// </summary>
        internal class ValueCallBack : Java.Lang.Object, IValueCallback
    {
        public void OnReceiveValue(Object value)
        {
        }
    }
        /// <summary>
        /// Export and JavascriptInterface make showHTML callable from page JavaScript once an
        /// instance is attached to a WebView. The body does nothing with the markup.
        /// </summary>
        internal class ReadHtmlScriptInterface : Object
    {
        [Export]
        [JavascriptInterface]
        public void showHTML(string html)
        {
        }
    }
        /// <summary>
        /// A bridge that lets page JavaScript open a native time picker and receive the chosen
        /// time.
        /// </summary>
        internal class CallTimePickerScriptInterface : Object
    {
        private readonly WebView _webView;
        private readonly Android.Support.V4.App.FragmentActivity _activity;

        public CallTimePickerScriptInterface(Android.Support.V4.App.FragmentActivity activity, WebView webView)
        {
            _activity = activity;
            _webView = webView;
        }

        [Export]
        [JavascriptInterface]
        public void showTimePicker(string tag)
        {
            var now = LpDateTime.Now;
            // The picker opens at the current hour and minute, with false passed as the third
            // argument.
            var advancedTimePicker = AdvancedTimePickerFragment.NewInstance(now.Hour, now.Minute, false);
            advancedTimePicker.ValueSet += (sender, args) =>
            {
                var formattedTime = LpDateTime.TimeToStringServerFormat(args.TimeSpanSet);
                // JavascriptInterface methods are called off the UI thread, so the result is
                // posted to the WebView before LoadUrl runs.
                _webView.Post(() =>
                {
                    // Calls the page's setTime with the caller's tag and the server-format time,
                    // so the page can tell which field to fill. Both values are placed inside
                    // double quotes as written.
                    _webView.LoadUrl("javascript: setTime(\"" + tag + "\", \"" + formattedTime + "\");");
                });
            };

            advancedTimePicker.Show(_activity.SupportFragmentManager, "timePicker");
        }
    }
}
