/*
 * Holds one session's entries, kept sorted by time, with its start and end times and ids for JSON.
 * StartSession stamps the start, reuses it as SessionId, and closes out a cached earlier session
 * that was never ended: that session takes its last entry time as its end, or is deleted if it has
 * no entries. AddEntry and EndSession both lock Locker, change state and save the session.
 */
using SyveTor.Core.Utils;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyveTor.Core.Analytics
{
	/// <summary>
	/// Analytics session
	/// </summary>
	[JsonObject(Id = "Session")]
	public class AnalyticsSession
	{
		[JsonProperty("start")]
		public long StartTimestamp;
		[JsonProperty("end")]
		public long EndTimestamp;
		[JsonProperty("cid")]
		public int PublicId;
		[JsonProperty("sid")]
		public long SessionId;

		[JsonProperty("entries")]
		public List<AnalyticsEntry> AnalyticsEntries;

		public object Locker = new object();

		public AnalyticsSession()
		{
			AnalyticsEntries = new List<AnalyticsEntry>();
		}

		public void StartSession()
		{
			StartTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.UtcNow);

			SessionId = StartTimestamp;

			AnalyticsSession lastSession = AnalyticsCache.GetLastAnalyticsSession();

			// An end time of 0 or less means the session was never ended, matching IsEnded.
			if (lastSession != null && lastSession.EndTimestamp <= 0)
			{
				if (lastSession.AnalyticsEntries.Count > 0)
				{
					lastSession.EndTimestamp = lastSession.GetLastEntryTimestamp();
					AnalyticsCache.SaveSession(lastSession);
				}
				else
				{
					AnalyticsCache.DeleteSession(lastSession);
				}
			}
		}

		/// <summary>
		/// The list is re-sorted on every add, so the last item is the newest; an empty session
		/// gives 0.
		/// </summary>
		public long GetLastEntryTimestamp()
		{
			if (AnalyticsEntries.Count > 0)
			{
				return AnalyticsEntries[AnalyticsEntries.Count - 1].Timestamp;
			}

			return 0;
		}

		/// <summary>
		/// Adds the entry.
		/// </summary>
		/// <param name="entry">The entry.</param>
		public void AddEntry(AnalyticsEntry entry)
		{
			lock (Locker)
			{
				// Refreshed on each add so a public id that appears after login is picked up;
				// without credentials the earlier value stays.
				if (Engine.Instance.Credentials != null)
				{
					PublicId = Engine.Instance.Credentials.PublicId;
				}
				
				AnalyticsEntries.Add (entry);
				// Re-sorting keeps the newest entry last even if an older entry is added late;
				// List.Sort is unstable, so equal timestamps may swap places.
				AnalyticsEntries.Sort (AnalyticsEntry.PriorityComparator);
				
				AnalyticsCache.SaveSession (this);
			}
		}

		public void EndSession()
		{
			lock (Locker)
			{
				EndTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.UtcNow);

				AnalyticsCache.SaveSession(this);
			}
		}

		public bool IsEnded()
		{
			return EndTimestamp > 0;
		}
	}
}
