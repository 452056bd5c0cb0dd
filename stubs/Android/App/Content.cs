// Stands in for Android.Content: Context and ContextWrapper, Intent and its extras, shared
// preferences kept as files in the device's data folder, broadcast receivers, dialogs' listener
// interfaces.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	/// <summary>
	/// Provides the Context members an app calls, sending activity starts, services, permission
	/// checks and system-service lookups to Host. Intents keep their extras in a Bundle that is
	/// made on first write. SendBroadcast matches registered receivers by action, creates receiver
	/// types found by reflection on the app assembly, and posts each OnReceive to the device loop.
	/// Preferences are cached as one object per name and loaded from the data folder. An editor
	/// collects its changes, and Commit applies the clear, then the removals, then the puts, and
	/// rewrites the file.
	/// </summary>
	[Flags] public enum ActivityFlags { NewTask = 268435456, ClearTop = 67108864, SingleTop = 536870912, ClearTask = 32768, NoHistory = 1073741824, ReorderToFront = 131072, NoAnimation = 65536, GrantReadUriPermission = 1, GrantWriteUriPermission = 2, MultipleTask = 134217728, ExcludeFromRecents = 8388608 }
	[Flags] public enum Bind { AutoCreate = 1 }
	public enum TrimMemory { Complete = 80, Moderate = 60, Background = 40, UiHidden = 20, RunningCritical = 15, RunningLow = 10, RunningModerate = 5 }

	public abstract class Context : Java.Lang.Object
	{
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string LocationService = "location";
		public const string TelephonyService = "phone";
		public const string WifiService = "wifi";
		public const string WindowService = "window";

		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Context ApplicationContext => Host.Device.Application ?? this;
		public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
		public virtual string PackageName => Host.Device.AppAssembly?.GetName ().Name ?? "app";
		public virtual Android.Content.PM.PackageManager PackageManager => Android.Content.PM.PackageManager.Instance;
		public virtual ContentResolver ContentResolver => ContentResolver.Instance;
		public virtual Android.Content.PM.ApplicationInfo ApplicationInfo => new Android.Content.PM.ApplicationInfo { PackageName = PackageName };
		public virtual Android.Content.Res.Resources.Theme Theme => new Android.Content.Res.Resources.Theme ();
		public virtual Java.IO.File FilesDir => new Java.IO.File (Path.Combine (Host.Device.DataFolder, "files"));
		public virtual Java.IO.File CacheDir => new Java.IO.File (Path.Combine (Host.Device.DataFolder, "cache"));
		public virtual Android.Content.PM.PackageInfo PackageInfo => PackageManager.GetPackageInfo (PackageName, 0);
		public virtual Looper MainLooper => Looper.MainLooper;
		public virtual Java.Lang.ClassLoader ClassLoader => new Java.Lang.ClassLoader ();

		public string GetString (int resId) { return Resources.GetString (resId); }
		public string GetString (int resId, params Java.Lang.Object [] formatArgs) { return string.Format (GetString (resId), formatArgs); }
		public Java.Lang.ICharSequence GetText (int resId) { return new Java.Lang.String (GetString (resId)); }
		public Android.Graphics.Color GetColor (int id) { return Resources.GetColor (id); }
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) { return Resources.GetDrawable (id); }

		public virtual Java.Lang.Object GetSystemService (string name) { return SystemServices.Get (name, this); }
		public virtual void StartActivity (Intent intent) { Host.Activities.Start (this, intent, -1, null); }
		/// <summary>
		/// The options bundle is ignored here, while Android applies it, for example to the launch
		/// animation.
		/// </summary>
		public virtual void StartActivity (Intent intent, Bundle options) { StartActivity (intent); }
		public virtual void StartActivity (Type type) { StartActivity (new Intent (this, type)); }
		public virtual ComponentName StartService (Intent service) { Host.Activities.StartService (this, service); return service.Component; }
		public virtual void SendBroadcast (Intent intent) { Receivers.Send (this, intent); }
		/// <summary>
		/// Always returns null here; Android returns the current sticky broadcast matching the
		/// filter, if there is one.
		/// </summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { Receivers.Register (receiver, filter); return null; }
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) { Receivers.Unregister (receiver); }
		/// <summary>
		/// Grants nothing in this stub, unlike Android, which gives the package access to the URI.
		/// </summary>
		public virtual void GrantUriPermission (string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) { }
		/// <summary>
		/// Revokes nothing here, unlike Android.
		/// </summary>
		public virtual void RevokeUriPermission (Android.Net.Uri uri, ActivityFlags modeFlags) { }
		public virtual Android.Content.PM.Permission CheckSelfPermission (string permission) { return Host.Device.IsGranted (permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied; }
		/// <summary>
		/// These overloads ignore the attribute set, attributes and styles and return an empty
		/// TypedArray, whereas Android fills it with the resolved attribute values.
		/// </summary>
		public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs) { return new Android.Content.Res.TypedArray (); }
		public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) { return new Android.Content.Res.TypedArray (); }
		public Android.Content.Res.TypedArray ObtainStyledAttributes (int [] attrs) { return new Android.Content.Res.TypedArray (); }
		public Android.Content.Res.TypedArray ObtainStyledAttributes (int resid, int [] attrs) { return new Android.Content.Res.TypedArray (); }
	}

	public class ContextWrapper : Context
	{
		Context baseContext;
		public ContextWrapper (Context baseContext) { this.baseContext = baseContext; }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected virtual void AttachBaseContext (Context @base) { baseContext = @base; }
		internal void Attach (Context @base) { AttachBaseContext (@base); }
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context context, Type type) { ClassName = type.FullName; Type = type; PackageName = context?.PackageName; }
		public ComponentName (Context context, Java.Lang.Class cls) : this (context, Type.GetType (cls.Name)) { }
		public ComponentName (string package, string className) { PackageName = package; ClassName = className; }
		public string PackageName { get; }
		public string ClassName { get; }
		internal Type Type { get; }
	}

	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		Bundle extras;

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = new ComponentName (packageContext, type); }
		public Intent (Context packageContext, Java.Lang.Class cls) { Component = new ComponentName (packageContext, cls); }
		public Intent (string action, Android.Net.Uri uri, Context packageContext, Type type) : this (packageContext, type) { Action = action; Data = uri; }
		public Intent (Intent o) { Action = o.Action; Data = o.Data; Component = o.Component; Flags = o.Flags; Type = o.Type; if (o.extras != null) extras = new Bundle (o.extras); }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ComponentName Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public string Package { get; set; }
		public ClipData ClipData { get; set; }
		public ICollection<string> Categories { get; } = new List<string> ();
		public Bundle Extras => extras == null ? null : new Bundle (extras);
		Bundle Bag => extras ?? (extras = new Bundle ());

		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetClass (Context packageContext, Java.Lang.Class cls) { Component = new ComponentName (packageContext, cls); return this; }
		public Intent SetClass (Context packageContext, System.Type type) { Component = new ComponentName (packageContext, type); return this; }
		public Intent AddCategory (string category) { Categories.Add (category); return this; }
		public static Intent CreateChooser (Intent target, string title) { var i = new Intent (ActionChooser); i.PutExtra (ExtraIntent, (IParcelable) target); i.PutExtra (ExtraTitle, title); return i; }
		public static Intent CreateChooser (Intent target, Java.Lang.ICharSequence title) { return CreateChooser (target, title?.ToString ()); }

		public Intent PutExtra (string name, string value) { Bag.PutString (name, value); return this; }
		public Intent PutExtra (string name, int value) { Bag.PutInt (name, value); return this; }
		public Intent PutExtra (string name, long value) { Bag.PutLong (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Bag.PutBoolean (name, value); return this; }
		public Intent PutExtra (string name, double value) { Bag.PutDouble (name, value); return this; }
		public Intent PutExtra (string name, float value) { Bag.PutFloat (name, value); return this; }
		public Intent PutExtra (string name, string [] value) { Bag.PutStringArray (name, value); return this; }
		public Intent PutExtra (string name, int [] value) { Bag.PutIntArray (name, value); return this; }
		public Intent PutExtra (string name, Bundle value) { Bag.PutBundle (name, value); return this; }
		public Intent PutExtra (string name, IParcelable value) { Bag.PutParcelable (name, value); return this; }
		public Intent PutExtra (string name, Java.IO.ISerializable value) { Bag.PutSerializable (name, value); return this; }
		public Intent PutExtra (string name, Java.Lang.ICharSequence value) { Bag.PutString (name, value?.ToString ()); return this; }
		public Intent PutExtras (Bundle extras) { Bag.PutAll (extras); return this; }
		public Intent PutExtras (Intent src) { if (src.extras != null) Bag.PutAll (src.extras); return this; }
		public bool HasExtra (string name) { return extras != null && extras.ContainsKey (name); }

		public string GetStringExtra (string name) { return extras?.GetString (name); }
		public int GetIntExtra (string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt (name, defaultValue); }
		public long GetLongExtra (string name, long defaultValue) { return extras == null ? defaultValue : extras.GetLong (name, defaultValue); }
		public bool GetBooleanExtra (string name, bool defaultValue) { return extras == null ? defaultValue : extras.GetBoolean (name, defaultValue); }
		public Bundle GetBundleExtra (string name) { return extras?.GetBundle (name); }
		/// <summary>
		/// Never null here; Android asks the package manager and gives null when no activity
		/// handles the intent.
		/// </summary>
		public Intent ResolveActivity (Android.Content.PM.PackageManager pm) { return this; }
		public ComponentName ResolveActivity (Android.Content.PM.PackageManager pm, int flags) { return Component; }
		public int DescribeContents () { return 0; }
		/// <summary>
		/// Writes nothing to the parcel, unlike Android, which flattens the intent's fields and
		/// extras.
		/// </summary>
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) { }
		public override string ToString () { return "Intent { " + (Action ?? "") + " " + (Data?.ToString () ?? "") + " " + (Component?.ClassName ?? "") + " }"; }
	}

	public class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { actions.Add (action); }
		/// <summary>
		/// Matching here is by action alone; Android's filters can also test categories and data.
		/// </summary>
		public bool HasAction (string action) { return actions.Contains (action); }
	}

	public class IntentSender : Java.Lang.Object
	{
		public class SendIntentException : Android.Util.AndroidException
		{
			public SendIntentException () { }
			public SendIntentException (string message) : base (message) { }
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
		/// <summary>
		/// Finish is empty here, while Android uses it to end an asynchronous broadcast.
		/// </summary>
		public class PendingResult : Java.Lang.Object { public void Finish () { } }
	}

	static class Receivers
	{
		static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> registered = new List<(BroadcastReceiver, IntentFilter)> ();
		public static void Register (BroadcastReceiver r, IntentFilter f) { registered.Add ((r, f)); }
		public static void Unregister (BroadcastReceiver r) { registered.RemoveAll (x => x.receiver == r); }
		public static void Send (Context context, Intent intent)
		{
			// Registered receivers get the broadcast whenever the action matches, even when the
			// intent names a component; on Android an intent with a component set reaches only
			// that component.
			foreach (var (r, f) in registered.ToArray ())
				if (intent.Action != null && f.HasAction (intent.Action))
					Host.Device.Post (() => r.OnReceive (context, intent));
			var types = intent.Component?.Type != null ? new [] { intent.Component.Type } : Manifest (intent.Action);
			foreach (var type in types.Where (t => typeof (BroadcastReceiver).IsAssignableFrom (t))) {
				var receiver = (BroadcastReceiver) Android.Host.Device.Create (type);
				Host.Device.Post (() => receiver.OnReceive (context, intent));
			}
		}

		/// The receivers the app's manifest declares for the action ([BroadcastReceiver] with an [IntentFilter]).
		static IEnumerable<Type> Manifest (string action)
		{
			if (action == null || Host.Device.AppAssembly == null)
				return Enumerable.Empty<Type> ();
			Type [] types;
			try {
				types = Host.Device.AppAssembly.GetTypes ();
			} catch (System.Reflection.ReflectionTypeLoadException e) {
				types = e.Types.Where (t => t != null).ToArray ();
			}
			return types.Where (t => !t.IsAbstract && t.IsDefined (typeof (BroadcastReceiverAttribute), false)
				&& t.GetCustomAttributes (typeof (IntentFilterAttribute), false).Cast<IntentFilterAttribute> ().Any (f => f.Actions.Contains (action)));
		}
	}

	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver ();
		/// <summary>
		/// Opens uri.Path as a local file and ignores the scheme; Android resolves content URIs
		/// through their provider.
		/// </summary>
		public Stream OpenInputStream (Android.Net.Uri uri) { return File.OpenRead (uri.Path); }
		/// <summary>
		/// Always null here, unlike Android, which returns the MIME type the content provider
		/// reports.
		/// </summary>
		public string GetType (Android.Net.Uri uri) { return null; }
	}

	public class ClipData : Java.Lang.Object
	{
		ClipData (string label, string text) { Label = label; Text = text; }
		public string Label { get; }
		public string Text { get; }
		public static ClipData NewPlainText (string label, string text) { return new ClipData (label, text); }
		public static ClipData NewPlainText (Java.Lang.ICharSequence label, Java.Lang.ICharSequence text) { return new ClipData (label?.ToString (), text?.ToString ()); }
		/// <summary>
		/// Fixed at 1; an Android clip can hold any number of items.
		/// </summary>
		public int ItemCount => 1;
		public class Item : Java.Lang.Object
		{
			public Item (string text) { Text = text; }
			public string Text { get; }
			public Java.Lang.ICharSequence TextFormatted => new Java.Lang.String (Text);
		}
	}

	public class ClipboardManager : Java.Lang.Object
	{
		internal static readonly ClipboardManager Instance = new ClipboardManager ();
		public ClipData PrimaryClip { get; set; }
		public string Text { get => PrimaryClip?.Text; set => PrimaryClip = ClipData.NewPlainText ("", value); }
	}

	static class SystemServices
	{
		public static Java.Lang.Object Get (string name, Context context)
		{
			switch (name) {
			case Context.ClipboardService: return ClipboardManager.Instance;
			case Context.ConnectivityService: return Android.Net.ConnectivityManager.Instance;
			case Context.InputMethodService: return Android.Views.InputMethods.InputMethodManager.Instance;
			case Context.LayoutInflaterService: return LayoutInflater.From (context);
			case Context.LocationService: return Android.Locations.LocationManager.Instance;
			case Context.TelephonyService: return Android.Telephony.TelephonyManager.Instance;
			case Context.WifiService: return Android.Net.Wifi.WifiManager.Instance;
			case Context.WindowService: return WindowManager.Instance;
			default: return null;
			}
		}
	}

	public interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject { void OnClick (IDialogInterface dialog, int which); }
	public interface IDialogInterfaceOnCancelListener : IJavaObject { void OnCancel (IDialogInterface dialog); }
	public interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss (IDialogInterface dialog); }
	public interface IDialogInterfaceOnShowListener : IJavaObject { void OnShow (IDialogInterface dialog); }
	public interface IDialogInterfaceOnKeyListener : IJavaObject { bool OnKey (IDialogInterface dialog, Keycode keyCode, KeyEvent e); }

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}

	public class DialogKeyEventArgs : EventArgs
	{
		public DialogKeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
		public bool Handled { get; set; }
		public Keycode KeyCode { get; }
		public KeyEvent Event { get; }
	}

	public interface ISharedPreferences : IJavaObject
	{
		IDictionary<string, object> All { get; }
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		float GetFloat (string key, float defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		string GetString (string key, string defValue);
		ICollection<string> GetStringSet (string key, ICollection<string> defValues);
		ISharedPreferencesEditor Edit ();
		void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener);
		void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener);
	}

	public interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject { void OnSharedPreferenceChanged (ISharedPreferences sharedPreferences, string key); }

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	/// Preferences of one name, kept as a JSON-free line file "type key value" in the data folder.
	class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
		readonly string path;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static SharedPreferences Open (string name)
		{
			lock (open) {
				if (!open.TryGetValue (name ?? "default", out var prefs))
					open [name ?? "default"] = prefs = new SharedPreferences (name ?? "default");
				return prefs;
			}
		}

		SharedPreferences (string name)
		{
			path = Path.Combine (Host.Device.DataFolder, "shared_prefs", name + ".prefs");
			if (!File.Exists (path))
				return;
			// Android stores preferences as XML; this stub reads one tab-separated line per entry,
			// holding kind, key and value.
			foreach (var line in File.ReadAllLines (path)) {
				var parts = line.Split ('\t');
				if (parts.Length < 3)
					continue;
				string key = Unescape (parts [1]), text = Unescape (parts [2]);
				switch (parts [0]) {
				case "b": values [key] = bool.Parse (text); break;
				case "i": values [key] = int.Parse (text); break;
				case "l": values [key] = long.Parse (text); break;
				case "f": values [key] = float.Parse (text, System.Globalization.CultureInfo.InvariantCulture); break;
				case "set": values [key] = text.Length == 0 ? new List<string> () : text.Split ('\u001f').ToList (); break;
				default: values [key] = text; break;
				}
			}
		}

		static string Escape (string s) { return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r"); }
		static string Unescape (string s)
		{
			var sb = new System.Text.StringBuilder ();
			for (int i = 0; i < s.Length; i++) {
				if (s [i] == '\\' && i + 1 < s.Length) {
					char c = s [++i];
					sb.Append (c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				} else
					sb.Append (s [i]);
			}
			return sb.ToString ();
		}

		void Save ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			var lines = new List<string> ();
			lock (values)
				foreach (var pair in values) {
					string kind, text;
					switch (pair.Value) {
					case bool b: kind = "b"; text = b.ToString (); break;
					case int i: kind = "i"; text = i.ToString (); break;
					case long l: kind = "l"; text = l.ToString (); break;
					case float f: kind = "f"; text = f.ToString (System.Globalization.CultureInfo.InvariantCulture); break;
					case ICollection<string> set: kind = "set"; text = string.Join ("\u001f", set); break;
					default: kind = "s"; text = pair.Value?.ToString () ?? ""; break;
					}
					lines.Add (kind + "\t" + Escape (pair.Key) + "\t" + Escape (text));
				}
			File.WriteAllLines (path, lines);
		}

		/// <summary>
		/// A stored value of another type yields defValue here, whereas Android's getters throw
		/// ClassCastException.
		/// </summary>
		T Get<T> (string key, T defValue) { lock (values) return values.TryGetValue (key, out var v) && v is T t ? t : defValue; }

		public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object> (values); } }
		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public bool GetBoolean (string key, bool defValue) { return Get (key, defValue); }
		public float GetFloat (string key, float defValue) { return Get (key, defValue); }
		public int GetInt (string key, int defValue) { return Get (key, defValue); }
		public long GetLong (string key, long defValue) { return Get (key, defValue); }
		public string GetString (string key, string defValue) { return Get (key, defValue); }
		public ICollection<string> GetStringSet (string key, ICollection<string> defValues) { return Get (key, defValues); }
		public ISharedPreferencesEditor Edit () { return new Editor (this); }
		/// <summary>
		/// Listeners are neither kept nor called here; Android notifies them of each changed key.
		/// </summary>
		public void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener) { }
		public void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener) { }

		class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();
			readonly HashSet<string> removed = new HashSet<string> ();
			bool clear;

			public Editor (SharedPreferences owner) { this.owner = owner; }
			ISharedPreferencesEditor Put (string key, object value) { changes [key] = value; removed.Remove (key); return this; }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }
			public ISharedPreferencesEditor PutFloat (string key, float value) { return Put (key, value); }
			public ISharedPreferencesEditor PutInt (string key, int value) { return Put (key, value); }
			public ISharedPreferencesEditor PutLong (string key, long value) { return Put (key, value); }
			public ISharedPreferencesEditor PutString (string key, string value) { return value == null ? Remove (key) : Put (key, value); }
			public ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values) { return Put (key, values?.ToList ()); }
			public ISharedPreferencesEditor Remove (string key) { removed.Add (key); changes.Remove (key); return this; }
			public ISharedPreferencesEditor Clear () { clear = true; return this; }
			public bool Commit ()
			{
				lock (owner.values) {
					if (clear)
						owner.values.Clear ();
					foreach (var key in removed)
						owner.values.Remove (key);
					foreach (var pair in changes)
						owner.values [pair.Key] = pair.Value;
				}
				owner.Save ();
				// Reports true or lets an exception from Save escape, while Android's commit
				// returns false when the write fails.
				return true;
			}
			/// <summary>
			/// Writes synchronously here; Android's apply updates memory at once and writes to disk
			/// in the background.
			/// </summary>
			public void Apply () { Commit (); }
		}
	}
}
