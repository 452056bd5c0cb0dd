/*
 * Implements ILpGoogleAnalyticsTracker with empty methods, so every event, value and page view
 * sent to it is dropped.
 */
namespace SyveTor.Core.Analytics
{
	internal class DefaultGoogleAnalyticsTracker : ILpGoogleAnalyticsTracker
	{
		public DefaultGoogleAnalyticsTracker()
		{
		}

		public void SendEvent(string key, string value, string label = "", int param = 0)
		{

		}

		public void SendEventForPartnerId(string key, string value, string trackingAccount, string label = "", int param = 0)
		{
		}

		public void SetValue(int type, string value)
		{
		}

		public void SetValueForPartnerId(int type, string value, string trackingAccount)
		{
		}

		public void TrackPage(string screen)
		{
		}

		public void TrackPageForPartnerId(string screen, string trackingAccount)
		{
		}
	}
}
