/*
 * Subscribes each slide view holder's timer so every tick runs the holder's action on the UI
 * thread, keeping subscribed timers in a list so they can be stopped, restarted or disposed
 * together; the per-holder overloads touch only that holder's timer.
 */
using System.Collections.Generic;
using System.Timers;
using Android.App;
using AndroidX.RecyclerView.Widget;

namespace TorriDor.Droid.Main.MainScreen
{
	public class SlideTimerController
	{
		readonly Activity _activity;
		List<Timer> _timers = new List<Timer>();

		public SlideTimerController(Activity activity)
		{
			_activity = activity;
		}

		public void SetupTimer(RecyclerView.ViewHolder holder)
		{
			if (holder is ISlideOnTime slideHolder)
			{
				var timer = slideHolder.GetTimer();
				// The action goes through RunOnUiThread because Elapsed may fire off the UI
				// thread. Each call subscribes another handler.
				timer.Elapsed += (sender, args) =>
				{
					_activity.RunOnUiThread(() =>
					{
						slideHolder.GetAction().Invoke();
					});
				};
				_timers.Add(timer);
			}
		}

		public void OnStop(RecyclerView.ViewHolder holder)
		{
			if (holder is ISlideOnTime slideHolder)
			{
				var timer = slideHolder.GetTimer();
				timer.Stop();
			}
		}

		public void OnStart(RecyclerView.ViewHolder holder)
		{
			if (holder is ISlideOnTime slideHolder)
			{
				var timer = slideHolder.GetTimer();
				timer.Start();
			}
		}

		public void OnStop()
		{
			_timers.ForEach(timer => { timer.Stop(); });
		}

		public void OnStart()
		{
			_timers.ForEach(timer => { timer.Start(); });
		}

		public void Destoroy()
		{
			_timers.ForEach(timer => { timer.Dispose(); });
			// Clearing the list means later OnStart or OnStop calls skip the disposed timers.
			_timers.Clear();
		}
	}
}
