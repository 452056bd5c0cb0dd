// Stands in for Android's activity manager: starts activities from intents, drives their lifecycle,
// keeps the back stack, hands results back to the caller and starts services.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Host
{
	public static class Activities
	{
		public static Activity Start (Context from, Intent intent, int requestCode, Bundle state)
		{
			var type = intent?.Component?.Type;
			if (type == null) {
				// An implicit intent (dial, view, share...) goes to another app: the host records it.
				if (intent != null)
					Device.StartOtherApp (intent);
				if (requestCode >= 0 && from is Activity caller && IsPictureRequest (intent))
					Device.Post (() => caller.PerformActivityResult (requestCode, Result.Ok, new Intent { Data = Android.Net.Uri.Parse ("file://" + GalleryPicture ()) }));
				// Another app's screen that answers (a sign-in service's) hands its result back.
				if (requestCode >= 0 && from is Activity asker && intent?.Action != null && Device.OtherApps.TryGetValue (intent.Action, out var answer)) {
					var (result, data) = answer (intent);
					Device.Post (() => asker.PerformActivityResult (requestCode, result, data));
				}
				return null;
			}
			var stack = Device.Activities;
			if ((intent.Flags & ActivityFlags.ClearTask) != 0)
				FinishAll ();
			else {
				var mode = LaunchModeOf (type);
				var existing = stack.LastOrDefault (a => a.GetType () == type);
				bool clearTop = existing != null && ((intent.Flags & ActivityFlags.ClearTop) != 0 || mode == Android.Content.PM.LaunchMode.SingleTask || mode == Android.Content.PM.LaunchMode.SingleInstance);
				bool singleTop = existing != null && existing == Device.TopActivity && ((intent.Flags & ActivityFlags.SingleTop) != 0 || mode == Android.Content.PM.LaunchMode.SingleTop);
				if (clearTop || singleTop) {
					foreach (var above in stack.SkipWhile (a => a != existing).Skip (1).Reverse ().ToList ())
						Finish (above);
					existing.Intent = intent;
					existing.PerformNewIntent (intent);
					return existing;
				}
			}
			var activity = (Activity) Device.Create (type);
			activity.Attach (Device.Application);
			activity.Intent = intent;
			activity.Caller = from as Activity;
			activity.RequestCodeForParent = requestCode;
			var previous = Device.TopActivity;
			previous?.PerformPause ();
			stack.Add (activity);
			activity.PerformCreate (state);
			if (activity.IsFinishing) {
				// Finished in OnCreate: it never shows; the one below comes back.
				stack.Remove (activity);
				activity.PerformDestroy ();
				if (previous != null && Device.TopActivity == previous) {
					if (activity.Caller == previous && requestCode >= 0)
						previous.PerformActivityResult (requestCode, activity.ResultCode, activity.ResultData);
					previous.PerformResume ();
				}
				return activity;
			}
			activity.PerformStart ();
			activity.PerformResume ();
			previous?.PerformStop ();
			return activity;
		}

		static Android.Content.PM.LaunchMode LaunchModeOf (Type type)
		{
			var a = (ActivityAttribute) Attribute.GetCustomAttribute (type, typeof (ActivityAttribute));
			return a == null ? Android.Content.PM.LaunchMode.Multiple : a.LaunchMode;
		}

		public static void Finish (Activity activity)
		{
			if (activity.IsFinishing && !Device.Activities.Contains (activity))
				return;
			activity.IsFinishing = true;
			// Finish called from OnCreate: Start takes it off the stack once OnCreate returns.
			if (activity.Created)
				Remove (activity);
		}

		static void Remove (Activity activity)
		{
			var stack = Device.Activities;
			bool wasTop = Device.TopActivity == activity;
			if (!stack.Remove (activity))
				return;
			foreach (var dialog in Device.Dialogs.Where (d => d.Context == activity).ToList ())
				dialog.Dismiss ();
			activity.PerformPause ();
			var next = Device.TopActivity;
			if (wasTop && next != null) {
				next.PerformRestart ();
				next.PerformStart ();
				if (activity.Caller == next && activity.RequestCodeForParent >= 0)
					next.PerformActivityResult (activity.RequestCodeForParent, activity.ResultCode, activity.ResultData);
				next.PerformResume ();
			}
			activity.PerformStop ();
			activity.PerformDestroy ();
		}

		public static void FinishAll ()
		{
			foreach (var a in Device.Activities.ToList ().AsEnumerable ().Reverse ()) {
				a.IsFinishing = true;
				Device.Activities.Remove (a);
				a.PerformPause ();
				a.PerformStop ();
				a.PerformDestroy ();
			}
		}

		/// The back key: the top dialog first, then the top activity.
		public static void Back ()
		{
			var dialog = Device.Dialogs.LastOrDefault ();
			if (dialog != null) {
				dialog.OnBackPressed ();
				return;
			}
			Device.TopActivity?.OnBackPressed ();
		}

		/// A request for a picture (the gallery, or a chooser of it, or the camera): the gallery
		/// stand-in answers it with a small picture file.
		static bool IsPictureRequest (Intent intent)
		{
			var target = intent.Action == Intent.ActionChooser ? intent.Extras?.GetParcelable (Intent.ExtraIntent) as Intent : intent;
			return target != null && (target.Action == Intent.ActionGetContent && (target.Type ?? "").StartsWith ("image/") || target.Action == "android.media.action.IMAGE_CAPTURE");
		}

		/// A blank 1x1 PNG in the data folder.
		static string GalleryPicture ()
		{
			var path = System.IO.Path.Combine (Device.DataFolder, "gallery.png");
			System.IO.File.WriteAllBytes (path, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));
			return path;
		}

		public static void StartService (Context from, Intent intent)
		{
			var type = intent?.Component?.Type;
			if (type == null || !typeof (Service).IsAssignableFrom (type))
				return;
			var service = (Service) Device.Create (type);
			service.Attach (Device.Application);
			Device.Post (() => {
				service.OnCreate ();
				service.OnStartCommand (intent, 0, 1);
			});
		}
	}
}
