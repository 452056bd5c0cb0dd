/*
 * Records a named application state and, while being built, closes the newest navigation entry of
 * the current session if it is still open; the caller adds the entry itself.
 */
using System.Linq;
using Newtonsoft.Json;

namespace SyveTor.Core.Analytics
{
	[JsonObject(Id = "ApplicationStateEntry")]
	public class ApplicationStateEntry : AnalyticsEntry
	{
		[JsonProperty("nm")]
		public string Name;

		public ApplicationStateEntry(string name)
		{
			Name = name;

			// Skipped without an engine or analytics; otherwise a navigation entry at 10,000
			// closed by a state entry at 25,000 gets exit 25,000 and Duration 15,000.
			if (Engine.Instance != null && Engine.Instance.Analytics != null)
			{
				//Find prev navigation state
				var lastNavigationEntry = Engine.Instance.Analytics.CurrentAnalyticsSession.AnalyticsEntries.LastOrDefault(entry => entry is NavigationEntry);

				//Update prev state duration
				if (lastNavigationEntry is NavigationEntry && (lastNavigationEntry as NavigationEntry).ExitTimestamp <= 0)
				{
					(lastNavigationEntry as NavigationEntry).ExitTimestamp = Timestamp;
					(lastNavigationEntry as NavigationEntry).Duration = (lastNavigationEntry as NavigationEntry).ExitTimestamp - (lastNavigationEntry as NavigationEntry).Timestamp;
				}
			}
		}
	}
}
