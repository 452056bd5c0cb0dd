/*
 * Shows a frameless full-screen dialog whose WebView loads the social authorization page and
 * inspects the URL of each finished page for an access token. When the backend extracts a
 * non-blank token, the dialog closes and sign-in starts with the returned name, token and id.
 * Otherwise the view is made visible and the progress bar is hidden. The toolbar's close icon also
 * dismisses the dialog.
 */
using System;

using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using TorriDor.Droid.Base.Utils;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Social;

namespace TorriDor.Droid.Screens.Authorization
{
    public class SocialLoginVkDialogFragment : SafeDialogFragment
    {
        private WebView _webView;
        private MyWebViewClient _webViewClient;

        public static SocialLoginVkDialogFragment NewInstance()
        {
            var dialog = new SocialLoginVkDialogFragment();
            var args = new Bundle();
            dialog.Arguments = args;
            return dialog;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // NoFrame with a black no-title theme makes the dialog fill the window without a frame
            // or title.
            SetStyle((int)DialogFragmentStyle.NoFrame, Android.Resource.Style.ThemeBlackNoTitleBar);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.view_social_login_vk_dialog_fragment, null);
            var toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.appbar_toolbar);
            var progressBar = view.FindViewById<ProgressBar>(Resource.Id.webViewProgressbar);
            var layoutParams = progressBar.LayoutParameters;

            var drawable = ContextCompat.GetDrawable(Context, Resource.Drawable.ic_close_black_24dp);
            drawable.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.windowBackground)), PorterDuff.Mode.SrcIn);
            toolbar.NavigationIcon = drawable;
            // The DialogFragment creates its Dialog before calling OnCreateView, so the listener
            // and the client both receive a live dialog here.
            toolbar.SetNavigationOnClickListener(new WebViewDialognavigationOnClickListener(Dialog));

            _webView = view.FindViewById<WebView>(Resource.Id.webView);
            // JavaScript is turned on so the authorization page can run its scripts.
            _webView.Settings.JavaScriptEnabled = true;
            _webViewClient = new MyWebViewClient(view, Dialog);
            _webView.SetWebViewClient(_webViewClient);

            // A transparent window background leaves only the inflated layout visible.
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            // If the WebView already holds a page, for example when OnStart runs again after the
            // app returns from the background, the page is not reloaded and the user's place in
            // the flow is kept.
            if (!string.IsNullOrEmpty(_webView.Url))
            {
                return;
            }
            _webView.LoadUrl(BelmemexAuth.AuthorizeUri());
        }

        private class WebViewDialognavigationOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private readonly Dialog dialog;

            public WebViewDialognavigationOnClickListener(Dialog dialog)
            {
                this.dialog = dialog;
            }

            public void OnClick(View v)
            {
                dialog.Dismiss();
            }
        }

        private class MyWebViewClient : WebViewClient
        {
            private readonly View _view;
            private readonly Dialog _dialog;

            public MyWebViewClient(View view, Dialog dialog)
            {
                _view = view;
                _dialog = dialog;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                // Flushes the WebView's cookies to storage after each page load.
                CookieSyncManager.Instance.Sync();

                // Passes the WebView's current Url rather than the callback's url argument.
                Auth_navigatedVk(view.Url);
            }

            private void Auth_navigatedVk(string url)
            {
                string userName;
                string userId;
                // This check runs for every finished page, including the login form itself; a page
                // without a token falls through to the else branch.
                var accessToken = LpBackend.Instance.GetAccessTokenVk(url, out userName, out userId);
                if (!string.IsNullOrWhiteSpace(accessToken))
                {
                    // The dialog is dismissed before sign-in starts, so it is already closed when
                    // the sign-in call is made.
                    _dialog.Dismiss();
                    LpBackend.Instance.SignIn(LpAuthorizationTypes.Belmemex, userName, accessToken, userId);
                }
                else
                {
                    // On the first page load, which has no token, this ends the loading state by
                    // showing the content and hiding the spinner.
                    _view.Visibility = ViewStates.Visible;
                    _view.FindViewById<ProgressBar>(Resource.Id.webViewProgressbar).Visibility = ViewStates.Gone;
                }
            }
        }

    }


}
