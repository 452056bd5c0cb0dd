// Stands in for Android.Content.Res, Android.Content.PM and Android.Util: resources are read from
// the app's resource folder (values/*.xml) by the names in its Resource class; the package manager
// knows the app's own package; display metrics are those of one plain phone screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Graphics;
using Path = System.IO.Path;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources Instance = new Resources ();
		Dictionary<string, string> values;

		public Android.Util.DisplayMetrics DisplayMetrics => Android.Util.DisplayMetrics.Device;
		public Configuration Configuration { get; } = new Configuration ();
		public AssetManager Assets => AssetManager.Instance;

		public static Resources System => Instance;

		/// The values of Resources/values/*.xml, as "kind/name" -> text.
		Dictionary<string, string> Values
		{
			get {
				if (values != null)
					return values;
				var table = new Dictionary<string, string> ();
				var folder = Host.Device.ResourceFolder == null ? null : Path.Combine (Host.Device.ResourceFolder, "values");
				if (folder != null && Directory.Exists (folder))
					foreach (var file in Directory.GetFiles (folder, "*.xml"))
						foreach (var e in XDocument.Load (file).Root.Elements ()) {
							var name = (string) e.Attribute ("name");
							if (name != null)
								table [e.Name.LocalName + "/" + name] = e.Value;
						}
				return values = table;
			}
		}

		internal string Value (string kind, string name) { return Values.TryGetValue (kind + "/" + name, out var v) ? v : null; }

		public string GetString (int id)
		{
			var name = Host.Device.ResourceName ("String", id);
			if (name == null)
				throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
			return GetString (name);
		}

		/// <summary>
		/// A name with no value in the XML gives back the name itself, where Android throws
		/// NotFoundException.
		/// </summary>
		internal string GetString (string name) { return Value ("string", name) ?? name; }
		/// <summary>
		/// Formats with .NET placeholders such as {0}, not the Java specifiers such as %s or %d
		/// that Android string resources use.
		/// </summary>
		public string GetString (int id, params Java.Lang.Object [] formatArgs) { return string.Format (GetString (id), formatArgs); }
		public Java.Lang.ICharSequence GetText (int id) { return new Java.Lang.String (GetString (id)); }
		public string [] GetStringArray (int id) { return new string [0]; }
		/// <summary>
		/// The quantity is ignored and no plural form is chosen, unlike Android, which picks the
		/// form that fits the quantity.
		/// </summary>
		public string GetQuantityString (int id, int quantity, params Java.Lang.Object [] formatArgs) { return string.Format (GetString (id), formatArgs); }
		public string GetQuantityString (int id, int quantity) { return GetString (id); }

		public Color GetColor (int id) { return GetColor (id, null); }
		public Color GetColor (int id, Theme theme)
		{
			var name = Host.Device.ResourceName ("Color", id);
			var text = name == null ? null : Value ("color", name);
			// An unknown or non-hex color gives Black here, while Android throws
			// NotFoundException.
			return text != null && text.StartsWith ("#", StringComparison.Ordinal) ? Color.ParseColor (text) : Color.Black;
		}
		public ColorStateList GetColorStateList (int id) { return ColorStateList.ValueOf (GetColor (id)); }
		public ColorStateList GetColorStateList (int id, Theme theme) { return GetColorStateList (id); }

		public float GetDimension (int id)
		{
			var name = Host.Device.ResourceName ("Dimension", id);
			var text = name == null ? null : Value ("dimen", name);
			if (text == null)
				return 0;
			var number = new string (text.TakeWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			float.TryParse (number, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out var v);
			// Only dp and sp are scaled by density; pt, in and mm values come back unscaled here,
			// though Android converts them too. For example, 16dp gives 16 × 2.625 = 42.
			return text.EndsWith ("dp", StringComparison.Ordinal) || text.EndsWith ("sp", StringComparison.Ordinal) ? v * DisplayMetrics.Density : v;
		}
		public int GetDimensionPixelSize (int id) { return (int) Math.Round (GetDimension (id)); }
		public int GetDimensionPixelOffset (int id) { return (int) GetDimension (id); }
		/// <summary>
		/// Fixed 0 and false whatever the resource holds, where Android reads the value or throws
		/// for an unknown id.
		/// </summary>
		public int GetInteger (int id) { return 0; }
		public bool GetBoolean (int id) { return false; }
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			var kind = defType == "dimen" ? "Dimension" : char.ToUpperInvariant (defType [0]) + defType.Substring (1);
			return Host.Device.ResourceId (kind, name);
		}
		public string GetResourceEntryName (int resid) { return Host.Device.ResourceName ("Id", resid) ?? Host.Device.ResourceName ("Drawable", resid); }
		public Drawable GetDrawable (int id) { return new ColorDrawable (Color.Transparent); }
		public Drawable GetDrawable (int id, Theme theme) { return GetDrawable (id); }
		public Stream OpenRawResource (int id)
		{
			var name = Host.Device.ResourceName ("Raw", id);
			var folder = Host.Device.ResourceFolder == null ? null : Path.Combine (Host.Device.ResourceFolder, "raw");
			var file = folder == null || !Directory.Exists (folder) ? null : Directory.GetFiles (folder, name + ".*").FirstOrDefault ();
			if (file == null)
				throw new NotFoundException ("raw resource " + (name ?? id.ToString ()));
			return File.OpenRead (file);
		}

		public class NotFoundException : Android.Util.AndroidException
		{
			public NotFoundException () { }
			public NotFoundException (string message) : base (message) { }
		}

		public class Theme : Java.Lang.Object
		{
			public bool ResolveAttribute (int resid, Android.Util.TypedValue outValue, bool resolveRefs) { return false; }
			public TypedArray ObtainStyledAttributes (int [] attrs) { return new TypedArray (); }
			public TypedArray ObtainStyledAttributes (int resid, int [] attrs) { return new TypedArray (); }
			public TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) { return new TypedArray (); }
		}
	}

	public class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
		public Orientation Orientation { get; set; } = Orientation.Portrait;
		public float FontScale { get; set; } = 1;
		public int DensityDpi { get; set; } = 420;
		public UiMode UiMode { get; set; } = UiMode.NightNo;
	}

	public sealed class LocaleList : Java.Lang.Object
	{
		readonly Java.Util.Locale locale;
		public LocaleList (params Java.Util.Locale [] locales) { locale = locales.FirstOrDefault (); }
		public Java.Util.Locale Get (int index) { return locale; }
		public int Size () { return 1; }
	}

	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }
	[Flags] public enum UiMode { NightUndefined = 0, NightNo = 16, NightYes = 32, NightMask = 48 }

	public class ColorStateList : Java.Lang.Object
	{
		public ColorStateList (int [] [] states, int [] colors) { DefaultColor = colors.Length > 0 ? colors [colors.Length - 1] : 0; }
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Color color) { return new ColorStateList (new [] { new int [0] }, new int [] { color }); }
	}

	public class TypedArray : Java.Lang.Object
	{
		public string GetString (int index) { return null; }
		public int GetInt (int index, int defValue) { return defValue; }
		public int GetInteger (int index, int defValue) { return defValue; }
		public bool GetBoolean (int index, bool defValue) { return defValue; }
		public float GetFloat (int index, float defValue) { return defValue; }
		public float GetDimension (int index, float defValue) { return defValue; }
		public int GetDimensionPixelSize (int index, int defValue) { return defValue; }
		public int GetDimensionPixelOffset (int index, int defValue) { return defValue; }
		public int GetColor (int index, int defValue) { return defValue; }
		public Drawable GetDrawable (int index) { return null; }
		public ColorStateList GetColorStateList (int index) { return null; }
		public int Length () { return 0; }
		public void Recycle () { }
	}

	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();
		string Folder => Host.Device.ResourceFolder == null ? null : Path.Combine (Path.GetDirectoryName (Host.Device.ResourceFolder.TrimEnd ('/', '\\')), "Assets");
		public Stream Open (string fileName)
		{
			var path = Folder == null ? null : Path.Combine (Folder, fileName);
			if (path == null || !File.Exists (path))
				throw new Java.IO.FileNotFoundException (fileName);
			return File.OpenRead (path);
		}
		public string [] List (string path)
		{
			var dir = Folder == null ? null : Path.Combine (Folder, path);
			return dir != null && Directory.Exists (dir) ? Directory.GetFileSystemEntries (dir).Select (Path.GetFileName).ToArray () : new string [0];
		}
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorLandscape = 6, SensorPortrait = 7, FullSensor = 10, Locked = 14 }
	public enum Permission { Granted = 0, Denied = -1 }
	[Flags] public enum PackageInfoFlags { MatchDefaultOnly = 65536, Activities = 1, Receivers = 2, Services = 4, Providers = 8, Instrumentation = 16, Signatures = 64, MetaData = 128, GidS = 256, Permissions = 4096, SigningCertificates = 134217728 }
	[Flags] public enum ApplicationInfoFlags { Debuggable = 2 }

	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager ();

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			var own = Host.Device.AppAssembly?.GetName ();
			if (own == null || packageName != own.Name)
				throw new NameNotFoundException (packageName);
			return new PackageInfo { PackageName = packageName, VersionName = own.Version?.ToString (3) ?? "1.0", VersionCode = own.Version?.Build ?? 1, LongVersionCode = own.Version?.Build ?? 1 };
		}
		public PackageInfo GetPackageInfo (string packageName, int flags) { return GetPackageInfo (packageName, (PackageInfoFlags) flags); }
		public IList<PackageInfo> GetInstalledPackages (PackageInfoFlags flags) { return new List<PackageInfo> { GetPackageInfo (Host.Device.AppAssembly?.GetName ().Name ?? "", flags) }; }
		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags) { return new List<ResolveInfo> (); }
		public ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags) { return null; }
		public string GetInstallerPackageName (string packageName) { return null; }

		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException () { }
			public NameNotFoundException (string name) : base (name) { }
		}
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName;
		public string VersionName;
		public int VersionCode;
		public long LongVersionCode;
		public Signature [] Signatures = new Signature [0];
		public ApplicationInfo ApplicationInfo;
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName;
		public ApplicationInfoFlags Flags;
		public Android.OS.Bundle MetaData = new Android.OS.Bundle ();
	}

	public class Signature : Java.Lang.Object
	{
		public byte [] ToByteArray () { return new byte [0]; }
	}

	public class ResolveInfo : Java.Lang.Object
	{
		public ActivityInfo ActivityInfo;
	}

	public class ActivityInfo : Java.Lang.Object
	{
		public string Name;
		public string PackageName;
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }
	public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6, Assert = 7 }

	public class AndroidException : Java.Lang.Exception
	{
		public AndroidException () { }
		public AndroidException (string message) : base (message) { }
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		internal static readonly DisplayMetrics Device = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 2.625f, ScaledDensity = 2.625f, DensityDpi = Android.Util.DisplayMetricsDensity.Xxhigh, Xdpi = 420, Ydpi = 420 };
		public int WidthPixels;
		public int HeightPixels;
		public float Density;
		public float ScaledDensity;
		public DisplayMetricsDensity DensityDpi;
		public float Xdpi;
		public float Ydpi;
		public void SetTo (DisplayMetrics o) { WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; Density = o.Density; ScaledDensity = o.ScaledDensity; DensityDpi = o.DensityDpi; Xdpi = o.Xdpi; Ydpi = o.Ydpi; }
	}

	public enum DisplayMetricsDensity { Low = 120, Medium = 160, Tv = 213, High = 240, Xhigh = 320, Xxhigh = 480, Xxxhigh = 640, Default = 160 }

	public class TypedValue : Java.Lang.Object
	{
		public int Data;
		public int ResourceId;
		public int Type;
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi / 72;
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
			default: return value;
			}
		}
		/// <summary>
		/// The packed value is returned unchanged here, whereas Android decodes its unit and scales
		/// it by the metrics.
		/// </summary>
		public static int ComplexToDimensionPixelSize (int data, DisplayMetrics metrics) { return data; }
	}

	public interface IPrinter : IJavaObject { void Println (string x); }

	public static class Log
	{
		static int Write (LogPriority priority, string tag, string msg) { Console.Error.WriteLine ("[" + priority + "] " + tag + ": " + msg); return 0; }
		public static int Debug (string tag, string msg) { return Write (LogPriority.Debug, tag, msg); }
		public static int Info (string tag, string msg) { return Write (LogPriority.Info, tag, msg); }
		public static int Warn (string tag, string msg) { return Write (LogPriority.Warn, tag, msg); }
		public static int Error (string tag, string msg) { return Write (LogPriority.Error, tag, msg); }
		public static int Verbose (string tag, string msg) { return Write (LogPriority.Verbose, tag, msg); }
		public static int WriteLine (LogPriority priority, string tag, string msg) { return Write (priority, tag, msg); }
	}

	public static class Base64
	{
		public const int Default = 0;
		public const int NoWrap = 2;
		public const int UrlSafe = 8;
		/// <summary>
		/// The flags are ignored and plain Base64 is decoded, so URL-safe input containing - or _
		/// throws FormatException here instead of decoding as it does on Android.
		/// </summary>
		public static byte [] Decode (string str, Base64Flags flags) { return Convert.FromBase64String (str); }
	}

	[Flags] public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

}
