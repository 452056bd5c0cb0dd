/*
 * Static persistence calls that AnalyticsSession uses to save, fetch and delete sessions.
 */
namespace SyveTor.Core.Analytics
{
	public class AnalyticsCache
	{
		public static void SaveSession (AnalyticsSession session)
		{
		}

		public static AnalyticsSession GetLastAnalyticsSession()
		{
			return null;
		}

		public static void DeleteSession (AnalyticsSession session)
		{
		}
	}
}
