/*
 * Receivers for page HTML sent from script running in a WebView. Each implements IPrinter and
 * derives from Java.Lang.Object so it can be registered with AddJavascriptInterface. The
 * TripAdvisor receiver forwards the whole page to the backend with its card id. The open-URL
 * receiver watches for a page matching the card's trigger pattern, then closes the dialog and
 * reports the trigger.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using TorriDor.Droid;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Social;
using SyveTor.InviteFriend.Model;
using SyveTor.OpenUrl.Model;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;
using Uri = Android.Net.Uri;
using Regex = System.Text.RegularExpressions.Regex;
using Android.Util;

namespace TorriDor.Droid.Fragments
{
    public class TripAdvisorJavaScriptInterface : Java.Lang.Object, IPrinter
    {
        private AddReviewTripadvisorCard _lrt;
        public TripAdvisorJavaScriptInterface(AddReviewTripadvisorCard lrt)
        {
            _lrt = lrt;
        }
        
        public void Println(string html)
        {
            // Each call forwards, so a page that calls Println several times reaches the backend
            // several times.
            LpBackend.Instance.OnHtmlLoadedOnAddReviewTripadvisorScreen(html, _lrt.Id);
        }

    }

    public class OpenUrlTriggerInterface : Java.Lang.Object, IPrinter
    {
        readonly Dialog _dialog;
        readonly OpenUrlCard _card;
        public OpenUrlTriggerInterface(Dialog dialog, OpenUrlCard card)
        {
            _dialog = dialog;
            _card = card;
        }
        public void Println(string html)
        {
            // The pattern may match anywhere in the HTML; the dialog is dismissed before the
            // backend is told, and null is passed as the second argument.
            if (Regex.IsMatch(html, _card.TriggerHtmlRegex))
            {
                _dialog.Dismiss();
                LpBackend.Instance.OnOpenUrlCardTriggered(_card.Id, null);
            }
        }
    }

    public class TwitterJavaScriptInterface : Java.Lang.Object, IPrinter
    {
        string _message;
        string _url;
        Dialog _dialog;
        View _view;

        InviteFriendCard _card;

        public string Html;
        public TwitterJavaScriptInterface(InviteFriendCard card, Dialog dialog, View view)
        {
            _card = card;
            _dialog = dialog;
            _view = view;
        }
        public void Println(string html)
        {
        }
    }
}
