/*
 * Records entering a screen and links it to the previous navigation entry of the current session,
 * closing that one and copying its screen and object as this entry's origin.
 */
using System.Linq;
using Newtonsoft.Json;

namespace SyveTor.Core.Analytics
{
	[JsonObject(Id = "NavigationEntry")]
	public class NavigationEntry : AnalyticsEntry
	{
		[JsonProperty("curST")]
		public string CurrentScreenType;
		[JsonProperty("prevST")]
		public string FromScreenType;
		[JsonProperty("curObj")]
		public int CurrentObjectId;
		[JsonProperty("prevObj")]
		public int PrevObjectId;
		[JsonProperty("exitTS")]
		public long ExitTimestamp;
		[JsonProperty("dur")]
		public long Duration;

		public NavigationEntry(string currentScreenType, int currentObjectId = 0)
		{
			// Screen types are stored upper-cased; a null name throws here.
			CurrentScreenType = currentScreenType.ToUpper ();
			CurrentObjectId = currentObjectId;

			if (Engine.Instance != null && Engine.Instance.Analytics != null)
			{
				// The search runs before this entry is added, so it finds the latest earlier
				// screen.
				var lastNavigationEntry = Engine.Instance.Analytics.CurrentAnalyticsSession.AnalyticsEntries.LastOrDefault(entry => entry is NavigationEntry);

				if (lastNavigationEntry is NavigationEntry)
				{
					// An exit already set by a state entry is kept: entered at 5,000, paused at
					// 8,000, next screen at 12,000 gives Duration 3,000.
					if ((lastNavigationEntry as NavigationEntry).ExitTimestamp <= 0)
					{
						(lastNavigationEntry as NavigationEntry).ExitTimestamp = Timestamp;
					}

					(lastNavigationEntry as NavigationEntry).Duration = (lastNavigationEntry as NavigationEntry).ExitTimestamp - (lastNavigationEntry as NavigationEntry).Timestamp;

					FromScreenType = (lastNavigationEntry as NavigationEntry).CurrentScreenType;
					PrevObjectId = (lastNavigationEntry as NavigationEntry).CurrentObjectId;
				}
			}
		}
	}
}
