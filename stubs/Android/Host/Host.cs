// Stands in for the Android system around the app: the UI thread's message loop, the activity
// stack, what the screen shows (the top activity, dialogs, toasts) and where the app's resources
// lie. stubs/Device drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Host
{
	public static class Device
	{
		static readonly object gate = new object ();
		static readonly List<(DateTime due, Action action)> queue = new List<(DateTime, Action)> ();
		static int uiThreadId = Environment.CurrentManagedThreadId;

		public static readonly List<Activity> Activities = new List<Activity> ();
		public static readonly List<Dialog> Dialogs = new List<Dialog> ();
		public static readonly List<string> Toasts = new List<string> ();
		/// Intents started for other apps (no activity of this app handles them), in order.
		public static readonly List<Android.Content.Intent> StartedIntents = new List<Android.Content.Intent> ();
		/// Called with each intent started for another app (the VK stand-in watches for its group pages).
		public static event Action<Android.Content.Intent> OtherAppStarted;
		internal static void StartOtherApp (Android.Content.Intent intent) { StartedIntents.Add (intent); OtherAppStarted?.Invoke (intent); }
		/// Other apps' screens that answer an intent started for a result, by its action: the
		/// sign-in services' (Google's here, VK's from its stand-in).
		public static readonly Dictionary<string, Func<Android.Content.Intent, (Android.App.Result, Android.Content.Intent)>> OtherApps =
			new Dictionary<string, Func<Android.Content.Intent, (Android.App.Result, Android.Content.Intent)>> { [Android.Gms.Auth.Api.SignIn.SignInActivity.Action] = Android.Gms.Auth.Api.SignIn.SignInActivity.Answer };
		/// Whether the sign-in services' stand-ins (Facebook, Google, VK) cancel a sign-in instead of
		/// signing in their test account (stubs/Device's cancel command).
		public static bool CancelSignIn { get; set; }
		/// Runtime permissions the app asked for, in order; the stand-in grants each one asked.
		public static readonly List<string> AskedPermissions = new List<string> ();
		/// The permissions granted to the install in each data folder.
		static readonly Dictionary<string, HashSet<string>> granted = new Dictionary<string, HashSet<string>> ();
		static HashSet<string> Granted => granted.TryGetValue (DataFolder, out var set) ? set : granted [DataFolder] = new HashSet<string> ();

		/// Moves the device: the fused location gives this position and the geofences it enters fire.
		public static void SetLocation (double latitude, double longitude) { Android.Gms.Location.GeofencingApi.MoveTo (latitude, longitude); }

		public static bool NetworkOn { get; private set; } = true;
		static System.Net.IWebProxy webProxy, httpProxy;

		/// Turns the device's network off or on: while off, every connection the app opens is
		/// refused (its HTTP goes to a closed port) and the connectivity service reports no network;
		/// each change is broadcast as CONNECTIVITY_CHANGE.
		public static void SetNetwork (bool on)
		{
			if (on == NetworkOn)
				return;
			NetworkOn = on;
			AppContext.SetData ("Android.Host.NetworkOff", !on);
			if (!on) {
				webProxy = System.Net.WebRequest.DefaultWebProxy;
				httpProxy = System.Net.Http.HttpClient.DefaultProxy;
				System.Net.WebRequest.DefaultWebProxy = System.Net.Http.HttpClient.DefaultProxy = new NoNetwork ();
			} else {
				System.Net.WebRequest.DefaultWebProxy = webProxy;
				System.Net.Http.HttpClient.DefaultProxy = httpProxy;
			}
			Application?.SendBroadcast (new Intent (Android.Net.ConnectivityManager.ConnectivityAction));
		}

		sealed class NoNetwork : System.Net.IWebProxy
		{
			public System.Net.ICredentials Credentials { get; set; }
			public Uri GetProxy (Uri destination) { return new Uri ("http://127.0.0.1:9"); }
			public bool IsBypassed (Uri host) { return false; }
		}

		/// How many geofences the app has registered.
		public static int GeofenceCount => Android.Gms.Location.GeofencingApi.Count;

		public static bool IsGranted (string permission) { lock (granted) return Granted.Contains (permission); }

		/// The system's permission dialog, answered "allow".
		public static Android.Content.PM.Permission [] Grant (string [] permissions)
		{
			lock (granted) {
				AskedPermissions.AddRange (permissions);
				Granted.UnionWith (permissions);
			}
			return permissions.Select (p => Android.Content.PM.Permission.Granted).ToArray ();
		}

		public static Application Application { get; set; }
		/// Folder with the app's layout/ and values/ (TorriDor.Droid/Resources).
		public static string ResourceFolder { get; set; }
		/// Folder where shared preferences and files are kept.
		public static string DataFolder { get; set; } = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "torridor-device");
		/// The app's Resource class (its nested Layout, Id, String... classes give the ids).
		public static Type ResourceClass { get; set; }
		public static Assembly AppAssembly { get; set; }

		public static void BindUiThread () { uiThreadId = Environment.CurrentManagedThreadId; }
		public static bool IsUiThread => Environment.CurrentManagedThreadId == uiThreadId;

		public static void Post (Action action, long delayMillis = 0)
		{
			lock (gate)
				queue.Add ((DateTime.UtcNow.AddMilliseconds (delayMillis), action));
		}

		public static void RemoveAll (Func<Action, bool> match)
		{
			lock (gate)
				queue.RemoveAll (i => match (i.action));
		}

		/// Runs every posted action that is due; returns how many ran.
		public static int RunPending ()
		{
			int count = 0;
			while (true) {
				Action next = null;
				lock (gate) {
					var now = DateTime.UtcNow;
					int index = queue.FindIndex (i => i.due <= now);
					if (index >= 0) {
						next = queue [index].action;
						queue.RemoveAt (index);
					}
				}
				if (next == null)
					return count;
				count++;
				try {
					next ();
				} catch (Exception e) {
					if (!Android.Runtime.AndroidEnvironment.Raise (e))
						Console.Error.WriteLine ("ui loop: " + e);
				}
			}
		}

		/// Runs the loop until nothing is due within settleMillis, or until maxMillis have passed.
		public static void RunUntilIdle (int settleMillis = 300, int maxMillis = 5000)
		{
			var end = DateTime.UtcNow.AddMilliseconds (maxMillis);
			var quietSince = DateTime.UtcNow;
			while (DateTime.UtcNow < end) {
				if (RunPending () > 0)
					quietSince = DateTime.UtcNow;
				else if ((DateTime.UtcNow - quietSince).TotalMilliseconds >= settleMillis)
					return;
				System.Threading.Thread.Sleep (10);
			}
		}

		public static Activity TopActivity => Activities.LastOrDefault ();

		/// Creates an app class as Android does: by its parameterless constructor, or else by the
		/// (IntPtr, JniHandleOwnership) one that the runtime calls for classes Java creates.
		public static object Create (Type type)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			if (type.GetConstructor (flags, null, Type.EmptyTypes, null) != null)
				return Activator.CreateInstance (type, true);
			return Activator.CreateInstance (type, flags, null, new object [] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }, null);
		}

		/// Hands an exception that reached the host to the app's UnhandledExceptionRaiser; false
		/// when nobody handled it.
		public static bool ReportUnhandled (Exception e) { return Android.Runtime.AndroidEnvironment.Raise (e); }

		// What the screen shows, for the start's screen print.
		public static Android.Views.View ContentOf (Activity activity) { return activity?.ContentView; }
		public static Android.Views.View ContentOf (Dialog dialog) { return dialog?.ContentView; }
		public static Android.Views.Menu OptionsMenuOf (Activity activity) { return activity?.OptionsMenu as Android.Views.Menu; }

		// Resource ids, from the app's Resource class.
		static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>> ();

		static Dictionary<int, string> Table (string kind)
		{
			if (names.TryGetValue (kind, out var table))
				return table;
			table = new Dictionary<int, string> ();
			var nested = ResourceClass?.GetNestedType (kind);
			if (nested != null)
				foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static))
					if (f.FieldType == typeof (int))
						table [(int) f.GetValue (null)] = f.Name;
			names [kind] = table;
			return table;
		}

		public static string ResourceName (string kind, int id) { return Table (kind).TryGetValue (id, out var name) ? name : null; }

		public static int ResourceId (string kind, string name)
		{
			foreach (var pair in Table (kind))
				if (pair.Value == name)
					return pair.Key;
			return 0;
		}
	}
}

namespace Android.Host
{
	/// The UI thread's synchronization context: awaits that start on the UI thread resume on the
	/// device's UI loop, as on the Android main looper.
	public sealed class UiSynchronizationContext : System.Threading.SynchronizationContext
	{
		public override void Post (System.Threading.SendOrPostCallback d, object state) { Device.Post (() => d (state)); }

		public override void Send (System.Threading.SendOrPostCallback d, object state)
		{
			if (Device.IsUiThread) {
				d (state);
				return;
			}
			using var done = new System.Threading.ManualResetEventSlim ();
			Device.Post (() => { try { d (state); } finally { done.Set (); } });
			done.Wait ();
		}

	}
}
