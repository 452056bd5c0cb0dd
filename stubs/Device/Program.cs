// Stands in for the Android host at start: loads the app assembly, creates its [Application] class
// and calls OnCreate, starts the activity marked [Activity(MainLauncher = true)], prints the screen
// (the visible views with their id names and texts) and reads commands from standard input:
//   click <id-name or text>, type <id-name> <text>, back, screen, quit;
//   location <lat> <lon>, push <json>, network off|on, scan <text> (the device's surroundings, see
//   Surroundings), events (the analytics services' events since the last events), cancel [off] (the
//   sign-in services cancel or sign in), link <url> (a link tapped: a VIEW intent for the launcher
//   activity; --link <url> starts the app with one).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;

namespace Device
{
	static class Program
	{
		const string Usage = "usage: Device [--app <assembly.dll>] [--resources <folder>] [--data <folder>] [--settle <ms>] [--link <url>]";
		/// How long the UI loop must stay quiet before the screen is printed.
		static int settle = 500;

		static int Main (string [] args)
		{
			string appPath = null, resources = null, data = null, link = null;
			for (int i = 0; i < args.Length; i++) {
				switch (args [i]) {
				case "--app" when i + 1 < args.Length: appPath = args [++i]; break;
				case "--resources" when i + 1 < args.Length: resources = args [++i]; break;
				case "--data" when i + 1 < args.Length: data = args [++i]; break;
				case "--link" when i + 1 < args.Length: link = args [++i]; break;
				case "--settle" when i + 1 < args.Length && int.TryParse (args [i + 1], out settle): i++; break;
				default:
					Console.Error.WriteLine (Usage);
					return 64;
				}
			}

			var assembly = appPath != null ? Assembly.LoadFrom (Path.GetFullPath (appPath)) : Assembly.Load ("TorriDor.Droid");
			Android.Host.Device.BindUiThread ();
			System.Threading.SynchronizationContext.SetSynchronizationContext (new UiSynchronizationContext ());
			Android.Host.Device.AppAssembly = assembly;
			Android.Host.Device.ResourceClass = FindResourceClass (assembly);
			Android.Host.Device.ResourceFolder = resources ?? Path.Combine (Path.GetDirectoryName (assembly.Location), "Resources");
			if (data != null)
				Android.Host.Device.DataFolder = data;
			Directory.CreateDirectory (Android.Host.Device.DataFolder);

			var application = CreateApplication (assembly);
			Android.Host.Device.Application = application;
			Run (() => application.OnCreate (), "Application.OnCreate");
			Settle ();

			var launcher = FindLauncher (assembly);
			if (launcher == null) {
				Console.WriteLine ("No activity of " + assembly.GetName ().Name + " is marked [Activity(MainLauncher = true)]; there is nothing to start.");
				return 2;
			}
			var intent = link != null ? LinkIntent (application, launcher, link)
				: new Intent (application, launcher).SetAction (Intent.ActionMain).AddCategory (Intent.CategoryLauncher);
			Run (() => Activities.Start (application, intent, -1, null), "starting " + launcher.FullName);
			Settle ();
			Print ();

			string line;
			while ((line = Console.ReadLine ()) != null) {
				line = line.Trim ();
				if (line.Length == 0)
					continue;
				var parts = line.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
				string command = parts [0].ToLowerInvariant (), rest = parts.Length > 1 ? parts [1].Trim () : "";
				switch (command) {
				case "quit":
				case "exit":
					return 0;
				case "screen":
					Settle ();
					Print ();
					continue;
				case "back":
					Run (Activities.Back, "back");
					break;
				case "click":
					if (!Click (rest))
						continue;
					break;
				case "type":
					if (!Type (rest))
						continue;
					break;
				case "events":
					PrintEvents ();
					continue;
				case "link":
					// A link tapped in another app: the platform hands it to the app's launcher activity.
					Run (() => Activities.Start (application, LinkIntent (application, launcher, rest), -1, null), "link");
					break;
				case "cancel":
					// The sign-in services (Facebook, Google, VK) cancel each sign-in from now on; "cancel off" signs in again.
					Android.Host.Device.CancelSignIn = rest != "off";
					Console.WriteLine (Android.Host.Device.CancelSignIn ? "sign-in: cancelled" : "sign-in: the test account");
					continue;
				case "location":
				case "push":
				case "network":
				case "scan":
					if (!Surroundings (command, rest))
						continue;
					break;
				default:
					Console.WriteLine ("? commands: click <id-name or text>, type <id-name or field title> <text>, back, screen, quit, location <lat> <lon>, push <json>, network off|on, scan <text>, events, cancel [off], link <url>");
					continue;
				}
				Settle ();
				// The run ends once no activity or dialog remains; on Android the home screen
				// shows instead and the app's process may stay alive.
				if (Android.Host.Device.TopActivity == null && Android.Host.Device.Dialogs.Count == 0) {
					Console.WriteLine ("(the app has no activity left)");
					return 0;
				}
				Print ();
			}
			return 0;
		}

		static Intent LinkIntent (Context context, Type launcher, string url)
		{
			// The intent names the launcher activity itself, so every link reaches it whatever its
			// address; Android instead picks the activity whose intent filters match the link's
			// scheme and host.
			return new Intent (Intent.ActionView, Android.Net.Uri.Parse (url), context, launcher).AddCategory (Intent.CategoryBrowsable);
		}

		static void Settle () { Android.Host.Device.RunUntilIdle (settle, Math.Max (15000, settle * 4)); }

		static void Run (Action action, string what)
		{
			try {
				action ();
			} catch (Exception e) {
				if (!Android.Host.Device.ReportUnhandled (e))
					Console.WriteLine ("[device] " + what + " failed: " + e);
			}
		}

		static Type FindResourceClass (Assembly assembly)
		{
			var designers = assembly.GetCustomAttributes<Android.Runtime.ResourceDesignerAttribute> ().Where (a => a.IsApplication).Select (a => a.FullName).ToList ();
			var name = designers.FirstOrDefault (n => n == assembly.GetName ().Name + ".Resource") ?? designers.FirstOrDefault ();
			return name == null ? null : assembly.GetType (name);
		}

		static Application CreateApplication (Assembly assembly)
		{
			var types = Types (assembly).Where (t => typeof (Application).IsAssignableFrom (t) && !t.IsAbstract && t.GetCustomAttribute<ApplicationAttribute> () != null).ToList ();
			if (types.Count == 0) {
				Console.WriteLine ("[device] no [Application] class in " + assembly.GetName ().Name + "; a plain Application stands in");
				return new Application ();
			}
			return (Application) Android.Host.Device.Create (types [0]);
		}

		static Type FindLauncher (Assembly assembly)
		{
			return Types (assembly).FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract && t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
		}

		static IEnumerable<Type> Types (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		// The screen: the top dialog if one shows, else the top activity; then toasts since the last print.

		static View Window (out string title)
		{
			var dialog = Android.Host.Device.Dialogs.LastOrDefault ();
			if (dialog != null) {
				title = "dialog " + dialog.GetType ().Name + (dialog.Title != null ? " \"" + dialog.Title + "\"" : "");
				return Android.Host.Device.ContentOf (dialog);
			}
			var activity = Android.Host.Device.TopActivity;
			title = activity == null ? "(no activity)" : "activity " + activity.GetType ().Name + (activity.Title != null ? " \"" + activity.Title + "\"" : "");
			return Android.Host.Device.ContentOf (activity);
		}

		static void Print ()
		{
			var root = Window (out var title);
			var sb = new StringBuilder ();
			sb.AppendLine ("== " + title);
			if (root != null)
				Describe (root, 0, sb);
			var activity = Android.Host.Device.TopActivity;
			var menu = Android.Host.Device.OptionsMenuOf (activity);
			if (menu != null && menu.Size () > 0) {
				// One row an item, each reachable with click <title>; an item with an action view shows its texts.
				foreach (var item in Enumerable.Range (0, menu.Size ()).Select (menu.GetItem).Where (i => i.IsVisible))
					sb.AppendLine ("menu: " + (item.ActionView == null ? item.TitleFormatted?.ToString () : string.Join (" ", Visible (item.ActionView).OfType<TextView> ().Select (t => t.Text))));
			}
			foreach (var toast in Android.Host.Device.Toasts)
				sb.AppendLine ("toast: " + toast);
			Android.Host.Device.Toasts.Clear ();
			foreach (var started in Android.Host.Device.StartedIntents)
				sb.AppendLine ("started: " + started.Action + (started.Data != null ? " " + started.Data : "") + (started.GetStringExtra (Intent.ExtraText) is string text ? " \"" + text + "\"" : ""));
			Android.Host.Device.StartedIntents.Clear ();
			// Every asked permission is printed as granted at once, with no prompt; on Android the
			// user answers a dialog and can deny it.
			foreach (var permission in Android.Host.Device.AskedPermissions)
				sb.AppendLine ("permission asked: " + permission + " (granted)");
			Android.Host.Device.AskedPermissions.Clear ();
			Console.Write (sb.ToString ());
			Console.Out.Flush ();
		}

		static void Describe (View view, int depth, StringBuilder sb)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			var line = new StringBuilder (new string (' ', depth * 2));
			line.Append (view.GetType ().Name);
			var id = IdName (view);
			if (id != null)
				line.Append (" #").Append (id);
			if (view is TextView text) {
				if (text.Text.Length > 0)
					line.Append (" \"").Append (text.Text.Replace ("\n", "\\n")).Append ('"');
				else if (!string.IsNullOrEmpty (text.Hint))
					line.Append (" (hint \"").Append (text.Hint).Append ("\")");
			}
			if (view is TextView field && !string.IsNullOrEmpty (field.Error))
				line.Append (" (error \"").Append (field.Error).Append ("\")");
			if (view is CompoundButton check)
				line.Append (check.Checked ? " [x]" : " [ ]");
			// The picture's name; an image server's address names it first in its query.
			if (view is ImageView image && image.Source != null)
				line.Append (" <").Append (image.Source.Contains ('?') ? image.Source.Split ('?', '&') [1] : image.Source).Append ('>');
			if (view is Android.Webkit.WebView web && web.Url != null)
				line.Append (" <").Append (web.Url).Append ('>').Append (web.Title != null ? " \"" + web.Title + "\"" : "");
			if (!view.Enabled)
				line.Append (" (disabled)");
			sb.AppendLine (line.ToString ());
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					Describe (group.GetChildAt (i), depth + 1, sb);
		}

		static string IdName (View view) { return view.Id == View.NoId || view.Id == 0 ? null : Android.Host.Device.ResourceName ("Id", view.Id); }

		static IEnumerable<View> Visible (View view)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				yield break;
			yield return view;
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					foreach (var v in Visible (group.GetChildAt (i)))
						yield return v;
		}

		static View Find (string what)
		{
			var views = Visible (Window (out _)).ToList ();
			return views.FirstOrDefault (v => IdName (v) == what)
				?? views.FirstOrDefault (v => v is TextView t && string.Equals (t.Text, what, StringComparison.OrdinalIgnoreCase))
				?? views.FirstOrDefault (v => v is EditText t && string.Equals (t.Hint, what, StringComparison.OrdinalIgnoreCase))
				?? views.FirstOrDefault (v => v is TextView t && t.Text.IndexOf (what, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		static bool Click (string what)
		{
			if (what.Length == 0) {
				Console.WriteLine ("? click <id-name or text>");
				return false;
			}
			var view = Find (what);
			// A text inside a list item or a card: the tap goes to the nearest view that handles it.
			var target = view;
			while (target != null && !target.HasOnClickListeners && !(target is CompoundButton) && target.Parent is View parent)
				target = parent;
			if (target != null && (target.HasOnClickListeners || target is CompoundButton)) {
				// PerformClick takes the click path only; a finger on a device first sends touch
				// events, so a view's touch listener never sees a click made here.
				Run (() => target.PerformClick (), "click " + what);
				return true;
			}
			var activity = Android.Host.Device.TopActivity;
			var menu = Android.Host.Device.OptionsMenuOf (activity);
			var item = menu == null ? null : Enumerable.Range (0, menu.Size ()).Select (menu.GetItem).FirstOrDefault (i => string.Equals (i.TitleFormatted?.ToString (), what, StringComparison.OrdinalIgnoreCase) || Android.Host.Device.ResourceName ("Id", i.ItemId) == what);
			if (item != null) {
				// Only the activity's handler runs; on Android a selected item first goes to its
				// own click listener, and the activity's fragments get it when the activity
				// returns false.
				Run (() => activity.OnOptionsItemSelected (item), "menu " + what);
				return true;
			}
			if (view != null) {
				Run (() => view.PerformClick (), "click " + what);
				return true;
			}
			Console.WriteLine ("? nothing on the screen is called \"" + what + "\"");
			return false;
		}

		/// The events the analytics services' stand-ins recorded since the last call, then forgets them.
		static void PrintEvents ()
		{
			Settle ();
			var services = new (string name, List<string> events) [] {
				("adjust", Com.Adjust.Sdk.Adjust.Events), ("appcenter", Microsoft.AppCenter.Analytics.Analytics.Events),
				("facebook", Xamarin.Facebook.AppEvents.AppEventsLogger.Events), ("firebase", Firebase.Analytics.FirebaseAnalytics.Events) };
			foreach (var (name, events) in services)
				lock (events) {
					foreach (var e in events)
						Console.WriteLine (name + ": " + e);
					events.Clear ();
				}
			Console.Out.Flush ();
		}

		/// What happens around the device: it moves (its geofences fire), a push message arrives
		/// (delivered as the platform does, the message's fields as string extras of a RECEIVE
		/// broadcast), its network goes off or on, its camera sees a QR code.
		static bool Surroundings (string command, string rest)
		{
			var args = rest.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			switch (command) {
			case "location" when args.Length == 2 && double.TryParse (args [0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat) && double.TryParse (args [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon):
				Console.WriteLine ("location " + args [0] + " " + args [1] + " (" + Android.Host.Device.GeofenceCount + " geofences registered)");
				Run (() => Android.Host.Device.SetLocation (lat, lon), "location");
				return true;
			case "push":
				JsonObject data;
				try {
					data = JsonNode.Parse (rest) as JsonObject;
				} catch (JsonException) {
					data = null;
				}
				if (data == null)
					break;
				var intent = new Intent ("com.google.android.c2dm.intent.RECEIVE");
				foreach (var field in data)
					intent.PutExtra (field.Key, field.Value is JsonValue v && v.TryGetValue (out string text) ? text : field.Value?.ToJsonString ());
				Run (() => Android.Host.Device.Application.SendBroadcast (intent), "push");
				return true;
			case "network" when rest == "off" || rest == "on":
				Run (() => Android.Host.Device.SetNetwork (rest == "on"), "network " + rest);
				return true;
			case "scan" when rest.Length > 0:
				if (ZXing.Mobile.ZXingScannerFragment.See (rest))
					return true;
				Console.WriteLine ("? no scanner is looking for a QR code");
				return false;
			}
			Console.WriteLine ("? location <lat> <lon>, push <json object>, network off|on, scan <text>");
			return false;
		}

		static bool Type (string rest)
		{
			var parts = rest.Split (' ', 2);
			if (parts.Length < 2 || parts [0].Length == 0) {
				Console.WriteLine ("? type <id-name> <text>");
				return false;
			}
			var found = Find (parts [0]);
			// A field's title names the text field beside it.
			if (!(found is EditText) && found?.Parent is ViewGroup group)
				found = Enumerable.Range (0, group.ChildCount).Select (group.GetChildAt).OfType<EditText> ().FirstOrDefault () ?? found;
			if (!(found is TextView field)) {
				Console.WriteLine ("? no text field is called \"" + parts [0] + "\"");
				return false;
			}
			Run (() => {
				field.RequestFocus ();
				// The text replaces the field's whole content in one step, where a device's
				// keyboard inserts it at the cursor a character at a time.
				field.Text = parts [1];
			}, "type " + parts [0]);
			return true;
		}
	}
}
