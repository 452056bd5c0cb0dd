/*
 * Declares analytics tracking: sending events, setting typed values and recording page views, each
 * with a variant that takes an explicit tracking account.
 */
namespace SyveTor.Core.Analytics
{
    public interface ILpGoogleAnalyticsTracker
    {
        void SendEvent(string key, string value, string label = "", int param = 0);

        void SendEventForPartnerId(string key, string value, string trackingAccount, string label = "", int param = 0);

        void SetValue(int type, string value);

        void SetValueForPartnerId(int type, string value, string trackingAccount);

        void TrackPage(string screen);

        void TrackPageForPartnerId(string screen, string trackingAccount);
    }
}
