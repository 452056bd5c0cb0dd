/*
 * Logs events to Firebase Analytics with their properties copied into a bundle of strings. A shown
 * screen is logged as a screen_view event whose screen_name parameter holds the screen's name.
 */
using System.Collections.Generic;
using Android.OS;
using Firebase.Analytics;
using SyveTor.FirebaseHelper;

namespace TorriDor.Droid.Analytics
{
    /// <summary>
    /// Hands the events MainFirebaseTracker builds, and each screen shown, on to Firebase Analytics.
    /// </summary>
    public class FirebaseTracker : MainFirebaseTracker
    {
        private readonly FirebaseAnalytics _analytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);

        public override void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var parameters = new Bundle();
            // Null properties give an empty parameter bundle rather than an error.
            foreach (var property in properties ?? new Dictionary<string, string>())
            {
                parameters.PutString(property.Key, property.Value);
            }

            _analytics.LogEvent(name, parameters);
        }

        public override void ShowedScreen(string screenName)
        {
            // Example: ShowedScreen("Cart") logs screen_view with screen_name set to "Cart".
            TrackEvent("screen_view", new Dictionary<string, string> { { "screen_name", screenName } });
        }
    }
}
