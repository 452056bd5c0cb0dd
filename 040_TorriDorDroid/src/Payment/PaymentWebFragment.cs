/*
 * Shows a payment gate's page in a WebView, loaded from given HTML, else by POST with a body, else
 * by GET. After each load, PageClient runs script that hands the page's HTML to HtmlReader through
 * the HTMLOUT bridge, and the fragment sends the URL and HTML to the controller's OnRedirect. The
 * _handled flag makes the closing happen once: the first non-Default state backs out of the
 * screen, and destroying the view before that tells the controller the browser was closed.
 */
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Java.Interop;
using SyveTor.Core.UI;
using SyveTor.Payment;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Model;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Payment
{
    /// <summary>
    /// A payment gate's page: each page loaded goes, with its HTML, to the payment controller;
    /// the screen closes once the gate has handled a page, and closing it before that ends the
    /// payment.
    /// </summary>
    public class PaymentWebFragment : RootScreenFragment
    {
        private const string HtmlKey = "HTML";
        private const string UrlKey = "URL";
        private const string BodyKey = "BODY";
        private const string PostKey = "POST";
        /// <summary>
        /// Set by whichever comes first, a handled page or the view's destruction, so a screen
        /// closed because the gate handled a page doesn't also report the browser as closed.
        /// </summary>
        private bool _handled;

        protected override int LayoutResource => Resource.Layout.payment_web_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.Default;

        public static PaymentWebFragment NewInstance(string html, string url, string body, Method method)
        {
            var arguments = new Bundle();
            arguments.PutString(HtmlKey, html);
            arguments.PutString(UrlKey, url);
            arguments.PutString(BodyKey, body);
            arguments.PutBoolean(PostKey, method == Method.POST);
            return new PaymentWebFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            var webView = view.FindViewById<WebView>(Resource.Id.web_view);
            webView.Settings.JavaScriptEnabled = true;
            // JavaScript must be on for the script PageClient injects, and the bridge's name must
            // match window.HTMLOUT in that script.
            webView.AddJavascriptInterface(new HtmlReader(this), "HTMLOUT");
            webView.SetWebViewClient(new PageClient());
            var url = Arguments.GetString(UrlKey);
            if (Arguments.GetString(HtmlKey) != null)
            {
                // The URL serves as base URL so relative links in the given HTML resolve against
                // it.
                webView.LoadDataWithBaseURL(url, Arguments.GetString(HtmlKey), "text/html", "UTF-8", null);
            }
            else if (Arguments.GetBoolean(PostKey))
            {
                webView.PostUrl(url, Encoding.UTF8.GetBytes(Arguments.GetString(BodyKey) ?? ""));
            }
            else
            {
                webView.LoadUrl(url);
            }
        }

        private void OnPageLoaded(string url, string html)
        {
            Task.Run(async () =>
            {
                var state = await PaymentModule.Instance.Controller.OnRedirect(url, html);
                // A Default state leaves the screen open for the next page.
                if (state != BaseGate.HandleState.Default && !_handled)
                {
                    _handled = true;
                    Activity?.RunOnUiThread(() => Activity?.OnBackPressed());
                }
            });
        }

        public override void OnDestroyView()
        {
            // Closed by the guest before the gate handled a page: the payment stops.
            if (!_handled)
            {
                _handled = true;
                Task.Run(PaymentModule.Instance.Controller.OnCloseBrowser);
            }

            base.OnDestroyView();
        }

        /// <summary>
        /// Asks the page for its HTML once it has loaded.
        /// </summary>
        private class PageClient : WebViewClient
        {
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                view.LoadUrl("javascript:window.HTMLOUT.showHTML('<html>'+document.getElementsByTagName('html')[0].innerHTML+'</html>');");
            }
        }

        private class HtmlReader : Java.Lang.Object
        {
            private readonly PaymentWebFragment _fragment;

            public HtmlReader(PaymentWebFragment fragment)
            {
                _fragment = fragment;
            }

            [Export("showHTML")]
            [JavascriptInterface]
            public void ShowHtml(string html)
            {
                // The URL is read from the fragment's WebView and is null once its view is gone.
                _fragment.OnPageLoaded(_fragment.View?.FindViewById<WebView>(Resource.Id.web_view)?.Url, html);
            }
        }
    }
}
