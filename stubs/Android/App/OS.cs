// Stands in for Android.OS: Bundle (a typed key/value bag), Handler and Looper posting to the
// device's one UI loop, Build's device facts, Parcel/IParcelable.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	/// <summary>
	/// Supplies fixed device facts and a Bundle that keeps its values in one dictionary, returning
	/// the default when a key is missing or holds another type. Handler posts, delayed posts,
	/// removals and messages all go to the single device loop in Host.
	/// </summary>
	public enum BuildVersionCodes { Base = 1, JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, KitkatWatch = 20, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34 }

	public static class Build
	{
		public static readonly string Manufacturer = "Stand-in";
		public static readonly string Model = "Headless";
		public static readonly string Brand = "stand-in";
		public static readonly string Device = "headless";
		public static readonly string Product = "headless";
		public static readonly string Hardware = "stand-in";
		public static readonly string Fingerprint = "stand-in/headless/headless:13/STANDIN/1:user/release-keys";
		public static readonly string Tags = "release-keys";
		public static readonly string Board = "stand-in";
		public static readonly string Host = "localhost";
		public static readonly string Id = "STANDIN";
		public static readonly string Display = "STANDIN";
		public static readonly string CpuAbi = "x86_64";

		public static class VERSION
		{
			public static readonly BuildVersionCodes SdkInt = BuildVersionCodes.Tiramisu;
			public static readonly string Release = "13";
		}
	}

	public class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }
		public Bundle (Bundle b) { if (b != null) foreach (var p in b.values) values [p.Key] = p.Value; }
		protected Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Size () { return values.Count; }
		public bool IsEmpty => values.Count == 0;
		public bool ContainsKey (string key) { return values.ContainsKey (key); }
		public void Remove (string key) { values.Remove (key); }
		public void Clear () { values.Clear (); }
		public void PutAll (Bundle b) { if (b != null) foreach (var p in b.values) values [p.Key] = p.Value; }
		internal void Put (string key, object value) { values [key] = value; }
		/// <summary>
		/// A float, array, list or other value that is not a Java object comes back as null here,
		/// unlike Android, which returns the stored value.
		/// </summary>
		public Java.Lang.Object Get (string key) { return values.TryGetValue (key, out var v) ? v as Java.Lang.Object ?? Wrap (v) : null; }
		static Java.Lang.Object Wrap (object v)
		{
			switch (v) {
			case null: return null;
			case string s: return new Java.Lang.String (s);
			case int i: return new Java.Lang.Integer (i);
			case long l: return new Java.Lang.Long (l);
			case bool b: return new Java.Lang.Boolean (b);
			case double d: return new Java.Lang.Double (d);
			default: return null;
			}
		}

		T Get<T> (string key, T defaultValue) { return values.TryGetValue (key, out var v) && v is T t ? t : defaultValue; }

		public void PutString (string key, string value) { values [key] = value; }
		public void PutInt (string key, int value) { values [key] = value; }
		public void PutLong (string key, long value) { values [key] = value; }
		public void PutBoolean (string key, bool value) { values [key] = value; }
		public void PutDouble (string key, double value) { values [key] = value; }
		public void PutFloat (string key, float value) { values [key] = value; }
		public void PutStringArray (string key, string [] value) { values [key] = value; }
		public void PutIntArray (string key, int [] value) { values [key] = value; }
		public void PutStringArrayList (string key, IList<string> value) { values [key] = value; }
		public void PutBundle (string key, Bundle value) { values [key] = value; }
		public void PutParcelable (string key, IParcelable value) { values [key] = value; }
		public void PutSerializable (string key, Java.IO.ISerializable value) { values [key] = value; }

		public ICollection<string> KeySet () { return values.Keys; }
		public string GetString (string key) { return Get<string> (key, null); }
		public string GetString (string key, string defaultValue) { return Get (key, defaultValue); }
		public int GetInt (string key) { return Get (key, 0); }
		public int GetInt (string key, int defaultValue) { return Get (key, defaultValue); }
		public long GetLong (string key) { return Get (key, 0L); }
		public long GetLong (string key, long defaultValue) { return Get (key, defaultValue); }
		public bool GetBoolean (string key) { return Get (key, false); }
		public bool GetBoolean (string key, bool defaultValue) { return Get (key, defaultValue); }
		public double GetDouble (string key) { return Get (key, 0.0); }
		public double GetDouble (string key, double defaultValue) { return Get (key, defaultValue); }
		public float GetFloat (string key) { return Get (key, 0f); }
		public float GetFloat (string key, float defaultValue) { return Get (key, defaultValue); }
		public string [] GetStringArray (string key) { return Get<string []> (key, null); }
		public int [] GetIntArray (string key) { return Get<int []> (key, null); }
		public IList<string> GetStringArrayList (string key) { return Get<IList<string>> (key, null); }
		public Bundle GetBundle (string key) { return Get<Bundle> (key, null); }
		public IParcelable GetParcelable (string key) { return Get<IParcelable> (key, null); }
		public Java.Lang.Object GetParcelable (string key, Java.Lang.Class cls) { return Get<IParcelable> (key, null) as Java.Lang.Object; }
		public Java.IO.ISerializable GetSerializable (string key) { return Get<Java.IO.ISerializable> (key, null); }

		public int DescribeContents () { return 0; }
		/// <summary>
		/// Writes nothing, unlike Android, which flattens the bundle into the parcel.
		/// </summary>
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) { }
	}

	public interface IParcelable : IJavaObject
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, ParcelableWriteFlags flags);
	}

	[Flags] public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	/// A parcel written and read in order.
	public sealed class Parcel : Java.Lang.Object
	{
		readonly List<object> items = new List<object> ();
		int position;
		public static Parcel Obtain () { return new Parcel (); }
		public void Recycle () { }
		public void WriteString (string value) { items.Add (value); }
		public string ReadString () { return (string) items [position++]; }
	}

	public interface IBinder : IJavaObject { }

	public class Binder : Java.Lang.Object, IBinder { }

	public class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();
		public static Looper MyLooper () { return Host.Device.IsUiThread ? MainLooper : null; }
		/// <summary>
		/// Null here; Android returns the thread the looper runs on.
		/// </summary>
		public Java.Lang.Thread Thread => null;
	}

	public class Message : Java.Lang.Object
	{
		public int What;
		public int Arg1;
		public Bundle Data { get; set; } = new Bundle ();
		public static Message Obtain () { return new Message (); }
		public static Message Obtain (Handler h, int what) { return new Message { What = what, Target = h }; }
		public Handler Target { get; set; }
	}

	/// Posts to the device's one UI loop.
	public class Handler : Java.Lang.Object
	{
		public interface ICallback : IJavaObject { bool HandleMessage (Message msg); }

		readonly Action<Message> handle;
		public Handler () { }
		/// <summary>
		/// The looper is ignored; every handler here posts to the device loop.
		/// </summary>
		public Handler (Looper looper) { }
		public Handler (Action<Message> handler) { handle = handler; }
		public Handler (Looper looper, ICallback callback) { handle = m => callback.HandleMessage (m); }
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Looper Looper => Looper.MainLooper;
		public virtual void HandleMessage (Message msg) { handle?.Invoke (msg); }
		public bool Post (Action action) { Host.Device.Post (action); return true; }
		public bool Post (Java.Lang.IRunnable r) { Host.Device.Post (r.Run); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Host.Device.Post (action, delayMillis); return true; }
		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) { Host.Device.Post (r.Run, delayMillis); return true; }
		public void RemoveCallbacks (Action action) { Host.Device.RemoveAll (a => a == action); }
		public void RemoveCallbacks (Java.Lang.IRunnable r) { Host.Device.RemoveAll (a => a.Target == r); }
		public bool SendMessage (Message msg) { Host.Device.Post (() => HandleMessage (msg)); return true; }
	}

	public static class Process
	{
	}

}
