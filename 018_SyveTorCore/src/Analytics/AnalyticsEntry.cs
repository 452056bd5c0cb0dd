/*
 * Base for session entries: each is stamped with the current UTC time in milliseconds when
 * created, and PriorityComparator orders entries by that time.
 */
using SyveTor.Core.Utils;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace SyveTor.Core.Analytics
{
	[JsonObject(IsReference = true)]
	public abstract class AnalyticsEntry
	{
		[JsonProperty("ts")]
		public long Timestamp;

		protected AnalyticsEntry()
		{
			Timestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.UtcNow);
		}

		/// <summary>
		/// Orders oldest first (100 against 200 gives -1); comparing instead of subtracting avoids
		/// narrowing a long difference to int.
		/// </summary>
		public static int PriorityComparator(AnalyticsEntry first, AnalyticsEntry second)
		{
			if (first.Timestamp != second.Timestamp)
			{
				return first.Timestamp < second.Timestamp ? -1 : 1;
			}	

			return 0;
		}
	}
}
