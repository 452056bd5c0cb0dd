// Stands in for the smaller Android platform namespaces the app uses: Net, Net.Wifi, Locations,
// Webkit, Animation, Views.Animations, Telephony, Provider, Media, Transitions. Plain values that
// let the calls run: a network that is connected, no location fix, web views that load their pages,
// animations that end at once on the UI loop.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		public int DescribeContents () { return 0; }
		public void WriteToParcel (Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags) { dest.WriteString (ToString ()); }
		public static readonly Uri Empty = Parse ("");
		public abstract string Scheme { get; }
		public abstract string Host { get; }
		public abstract string Path { get; }
		public abstract string Query { get; }
		public abstract string Fragment { get; }
		public abstract string LastPathSegment { get; }
		public abstract IList<string> PathSegments { get; }
		public abstract string GetQueryParameter (string key);
		public abstract ICollection<string> QueryParameterNames { get; }
		public static Uri Parse (string uriString) { return new StringUri (uriString); }
		public static string Encode (string s) { return System.Uri.EscapeDataString (s ?? ""); }
		public static string Decode (string s) { return System.Uri.UnescapeDataString (s ?? ""); }

		public class Builder : Java.Lang.Object
		{
			string scheme, authority, path = "", query = "";
			public Builder () { }
			internal Builder (string uri) { var u = new StringUri (uri); scheme = u.Scheme; authority = u.Host; path = u.Path ?? ""; query = u.Query ?? ""; }
			public Builder Scheme (string value) { scheme = value; return this; }
			public Builder Path (string value) { path = value; return this; }
			public Uri Build () { return Parse ((scheme != null ? scheme + "://" : "") + authority + path + (query.Length > 0 ? "?" + query : "")); }
		}

		class StringUri : Uri
		{
			readonly string text;
			readonly System.Uri parsed;
			public StringUri (string text) { this.text = text ?? ""; System.Uri.TryCreate (this.text, UriKind.Absolute, out parsed); }
			public override string Scheme => parsed?.Scheme;
			public override string Host => parsed?.Host;
			/// <summary>
			/// A string that does not parse as an absolute URI keeps a null Scheme, Host, Query and
			/// Fragment and gives its whole text, query included, as Path, where Android still
			/// splits a relative reference into path, query and fragment.
			/// </summary>
			public override string Path => parsed != null ? System.Uri.UnescapeDataString (parsed.AbsolutePath) : text;
			public override string Query => parsed?.Query.TrimStart ('?');
			public override string Fragment => parsed?.Fragment.TrimStart ('#');
			public override IList<string> PathSegments => Path.Split ('/', StringSplitOptions.RemoveEmptyEntries);
			public override string LastPathSegment { get { var s = PathSegments; return s.Count == 0 ? null : s [s.Count - 1]; } }
			public override string GetQueryParameter (string key)
			{
				foreach (var pair in (Query ?? "").Split ('&')) {
					var kv = pair.Split ('=', 2);
					if (Decode (kv [0]) == key)
						return kv.Length > 1 ? Decode (kv [1]) : "";
				}
				return null;
			}
			public override ICollection<string> QueryParameterNames => (Query ?? "").Split ('&', StringSplitOptions.RemoveEmptyEntries).Select (pair => Decode (pair.Split ('=', 2) [0])).Distinct ().ToList ();
			public override string ToString () { return text; }
			public override bool Equals (object obj) { return obj is Uri u && u.ToString () == text; }
			public override int GetHashCode () { return text.GetHashCode (); }
		}
	}

	public enum ConnectivityType { Mobile = 0, Wifi = 1, Ethernet = 9 }

	public class ConnectivityManager : Java.Lang.Object
	{
		internal static readonly ConnectivityManager Instance = new ConnectivityManager ();
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		public NetworkInfo ActiveNetworkInfo => Android.Host.Device.NetworkOn ? new NetworkInfo () : null;
	}

	public class Network : Java.Lang.Object { }

	public class NetworkInfo : Java.Lang.Object
	{
		/// <summary>
		/// Connected, available and Wifi are fixed here, whatever the network, unlike Android,
		/// which reports the state of the active network.
		/// </summary>
		public bool IsConnected => true;
		public bool IsAvailable => true;
		public ConnectivityType Type => ConnectivityType.Wifi;
	}
}

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object
	{
		internal static readonly WifiManager Instance = new WifiManager ();
		public bool IsWifiEnabled => true;
		public WifiInfo ConnectionInfo => new WifiInfo ();
	}

	public class WifiInfo : Java.Lang.Object
	{
		public string MacAddress => "02:00:00:00:00:00";
	}
}

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		public Location (Location l) { Provider = l.Provider; Latitude = l.Latitude; Longitude = l.Longitude; Accuracy = l.Accuracy; Time = l.Time; }
		public string Provider { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }
		public float Bearing { get; set; }
		public long Time { get; set; }
		public float DistanceTo (Location dest)
		{
			float [] r = new float [1];
			DistanceBetween (Latitude, Longitude, dest.Latitude, dest.Longitude, r);
			return r [0];
		}
		public static void DistanceBetween (double startLatitude, double startLongitude, double endLatitude, double endLongitude, float [] results)
		{
			// A haversine distance on a sphere of this radius, filling only results[0]; Android
			// computes on the WGS84 ellipsoid and also writes the initial and final bearings when
			// the array is longer.
			const double R = 6371000;
			double dLat = (endLatitude - startLatitude) * Math.PI / 180, dLon = (endLongitude - startLongitude) * Math.PI / 180;
			double a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) + Math.Cos (startLatitude * Math.PI / 180) * Math.Cos (endLatitude * Math.PI / 180) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			results [0] = (float) (R * 2 * Math.Atan2 (Math.Sqrt (a), Math.Sqrt (1 - a)));
		}
	}

	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Android.OS.Bundle extras);
	}

	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

	/// Only the network provider is enabled on the headless device (its position is the one
	/// stubs/Device sets).
	public class LocationManager : Java.Lang.Object
	{
		internal static readonly LocationManager Instance = new LocationManager ();
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public bool IsProviderEnabled (string provider) { return provider == NetworkProvider; }
		/// <summary>
		/// The listener is never called here, unlike Android, which delivers location fixes to it.
		/// </summary>
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener) { }
		public bool IsLocationEnabled => false;
	}

	public class Address : Java.Lang.Object
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public sealed class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context) { }
		public Geocoder (Context context, Java.Util.Locale locale) { }
		/// <summary>
		/// Both lookups always give an empty list here, where Android's Geocoder asks a geocoding
		/// backend.
		/// </summary>
		public IList<Address> GetFromLocation (double latitude, double longitude, int maxResults) { return new List<Address> (); }
		public IList<Address> GetFromLocationName (string locationName, int maxResults) { return new List<Address> (); }
	}
}

namespace Android.Webkit
{
	/// A web view that loads its pages for real: a GET of the URL (a POST for its form), off the UI
	/// thread, reported to the app's client on the UI loop (a redirect through
	/// ShouldOverrideUrlLoading, then OnPageStarted and OnPageFinished, or OnReceivedError). It draws
	/// nothing but the page's links (a tap follows one) and its first form (its fields to type in, a
	/// button that submits it) as child views. A javascript: URL that hands the document's HTML to
	/// an object added with AddJavascriptInterface calls that object's method with it. The pages
	/// shown make its history: GoBack loads the one before again.
	public class WebView : Android.Widget.FrameLayout
	{
		static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient (new System.Net.Http.HttpClientHandler { AllowAutoRedirect = false });
		readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object> ();
		readonly List<string> history = new List<string> ();
		int loads;
		public WebView (Context context) : base (context) { }
		public WebView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public WebView (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get; private set; }
		public string OriginalUrl { get; private set; }
		public string Title { get; private set; }
		public string Html { get; private set; }
		public int Progress => 100;
		public WebViewClient WebViewClient { get; private set; } = new WebViewClient ();
		public WebChromeClient WebChromeClient { get; private set; }
		public void SetWebViewClient (WebViewClient client) { WebViewClient = client ?? new WebViewClient (); }
		public virtual void LoadUrl (string url)
		{
			if (url.StartsWith ("javascript:", StringComparison.Ordinal)) {
				RunScript (url.Substring (11));
				return;
			}
			if (WebViewClient.ShouldOverrideUrlLoading (this, url))
				return;
			Load (url, null);
		}
		/// <summary>
		/// The extra headers are dropped here, while Android sends them with the request.
		/// </summary>
		public virtual void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders) { LoadUrl (url); }
		/// A POST of the form data to the URL (a 3-D Secure page is opened this way).
		public void PostUrl (string url, byte[] postData)
		{
			var form = new System.Net.Http.ByteArrayContent (postData);
			form.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue ("application/x-www-form-urlencoded");
			Load (url, form);
		}
		/// The HTML given shown as the page at baseUrl.
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			int load = ++loads;
			var client = WebViewClient;
			Url = baseUrl;
			OriginalUrl = OriginalUrl ?? baseUrl;
			Host.Device.Post (() => {
				client.OnPageStarted (this, baseUrl, null);
				Arrived (load, client, baseUrl, new System.Net.Http.HttpResponseMessage (System.Net.HttpStatusCode.OK), data, null);
			});
		}

		void Load (string url, System.Net.Http.HttpContent form, bool back = false)
		{
			int load = ++loads;
			var client = WebViewClient;
			Url = url;
			OriginalUrl = OriginalUrl ?? url;
			Host.Device.Post (() => client.OnPageStarted (this, url, null));
			System.Threading.Tasks.Task.Run (async () => {
				System.Net.Http.HttpResponseMessage response = null;
				string html = null;
				Exception error = null;
				try {
					response = form == null ? await http.GetAsync (url) : await http.PostAsync (url, form);
					html = await response.Content.ReadAsStringAsync ();
				} catch (Exception e) {
					error = e;
				}
				Host.Device.Post (() => Arrived (load, client, url, response, html, error, back));
			});
		}

		void Arrived (int load, WebViewClient client, string url, System.Net.Http.HttpResponseMessage response, string html, Exception error, bool back = false)
		{
			if (load != loads)
				return;
			if (error != null) {
				client.OnReceivedError (this, ClientError.Connect, error.Message, url);
				return;
			}
			var location = response.Headers.Location;
			if ((int) response.StatusCode / 100 == 3 && location != null) {
				var next = new System.Uri (new System.Uri (url), location).ToString ();
				if (!client.ShouldOverrideUrlLoading (this, next))
					Load (next, null, back);
				return;
			}
			if (!back)
				history.Add (url);
			Html = html;
			var title = Match (html, @"<title[^>]*>(.*?)</title>");
			Title = title != null ? System.Net.WebUtility.HtmlDecode (title.Trim ()) : url;
			ShowPage (url);
			client.OnPageFinished (this, url);
		}

		static string Match (string text, string pattern, int group = 1)
		{
			var m = System.Text.RegularExpressions.Regex.Match (text ?? "", pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
			return m.Success ? m.Groups [group].Value : null;
		}

		static string Text (string html) { return System.Net.WebUtility.HtmlDecode (System.Text.RegularExpressions.Regex.Replace (html, "<[^>]*>", "")).Trim (); }

		/// The page's links, then its first form's fields and submit button.
		void ShowPage (string url)
		{
			RemoveAllViews ();
			var page = new System.Uri (url);
			foreach (System.Text.RegularExpressions.Match a in System.Text.RegularExpressions.Regex.Matches (Html, @"<a\s[^>]*href=""([^""]*)""[^>]*>(.*?)</a>", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline)) {
				var href = new System.Uri (page, System.Net.WebUtility.HtmlDecode (a.Groups [1].Value)).ToString ();
				var link = new Android.Widget.TextView (Context) { Text = Text (a.Groups [2].Value) };
				link.Click += (s, e) => LoadUrl (href);
				AddView (link);
			}
			var form = Match (Html, @"<form\b.*?</form>", 0);
			if (form == null)
				return;
			var action = new System.Uri (page, System.Net.WebUtility.HtmlDecode (Match (form, @"^<form[^>]*action=""([^""]*)""") ?? url)).ToString ();
			var post = string.Equals (Match (form, @"^<form[^>]*method=""([^""]*)"""), "post", StringComparison.OrdinalIgnoreCase);
			var fields = new List<(string name, Func<string> value)> ();
			string submit = null;
			foreach (System.Text.RegularExpressions.Match input in System.Text.RegularExpressions.Regex.Matches (form, @"<input\b[^>]*>", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
				string type = Match (input.Value, @"type=""([^""]*)""")?.ToLowerInvariant () ?? "text", name = Match (input.Value, @"name=""([^""]*)"""), value = System.Net.WebUtility.HtmlDecode (Match (input.Value, @"value=""([^""]*)""") ?? "");
				if (type == "submit")
					submit = value;
				else if (name != null && type == "hidden")
					fields.Add ((name, () => value));
				else if (name != null) {
					var field = new Android.Widget.EditText (Context) { Hint = name, Text = value };
					fields.Add ((name, () => field.Text));
					AddView (field);
				}
			}
			var button = new Android.Widget.Button (Context) { Text = string.IsNullOrEmpty (submit) ? Text (Match (form, @"<button[^>]*>(.*?)</button>") ?? "Submit") : submit };
			button.Click += (s, e) => {
				var values = new List<KeyValuePair<string, string>> ();
				foreach (var f in fields)
					values.Add (new KeyValuePair<string, string> (f.name, f.value ()));
				var content = new System.Net.Http.FormUrlEncodedContent (values);
				if (post)
					Load (action, content);
				else
					LoadUrl (action.Split ('?') [0] + "?" + content.ReadAsStringAsync ().Result);
			};
			AddView (button);
		}

		/// window.NAME.method(arguments): each argument is a string literal or the document's HTML
		/// (document...innerHTML), joined by +.
		void RunScript (string script)
		{
			var call = System.Text.RegularExpressions.Regex.Match (script, @"window\.(\w+)\.(\w+)\((.*)\)");
			if (!call.Success || !interfaces.TryGetValue (call.Groups [1].Value, out var target))
				return;
			var argument = new System.Text.StringBuilder ();
			foreach (var part in call.Groups [3].Value.Split ('+'))
				argument.Append (part.Contains ("innerHTML") ? Match (Html, @"<html[^>]*>(.*)</html>") ?? Html : part.Trim ().Trim ('\'', '"'));
			// Any public one-argument method whose name matches ignoring case is invoked here;
			// Android exposes only methods marked with the JavascriptInterface attribute and
			// matches names exactly.
			var method = target.GetType ().GetMethods ().FirstOrDefault (m => string.Equals (m.Name, call.Groups [2].Value, StringComparison.OrdinalIgnoreCase) && m.GetParameters ().Length == 1);
			method?.Invoke (target, new object [] { argument.ToString () });
		}

		public bool CanGoBack () { return history.Count > 1; }
		public void GoBack ()
		{
			if (!CanGoBack ())
				return;
			history.RemoveAt (history.Count - 1);
			Load (history [history.Count - 1], null, true);
		}
		public void ClearCache (bool includeDiskFiles) { }
		public void OnResume () { }
		public void OnPause () { }
		public void AddJavascriptInterface (Java.Lang.Object obj, string name) { interfaces [name] = obj; }
	}

	public class WebSettings : Java.Lang.Object
	{
		public enum LayoutAlgorithm { Normal, SingleColumn, NarrowColumns, TextAutosizing }
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool DisplayZoomControls { get; set; }
		public void SetLayoutAlgorithm (LayoutAlgorithm l) { }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) { return ShouldOverrideUrlLoading (view, request.Url.ToString ()); }
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl) { }
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
	}

	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
		bool IsForMainFrame { get; }
		string Method { get; }
		IDictionary<string, string> RequestHeaders { get; }
	}

	public abstract class WebResourceError : Java.Lang.Object
	{
		public abstract Java.Lang.ICharSequence Description { get; }
		public abstract ClientError ErrorCode { get; }
	}

	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, System.IO.Stream data) { }
		public int StatusCode => 200;
	}

	public class WebChromeClient : Java.Lang.Object
	{
	}

	public interface IValueCallback : IJavaObject { void OnReceiveValue (Java.Lang.Object value); }

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }

	public sealed class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, string> cookies = new Dictionary<string, string> ();
		public static CookieManager Instance { get; } = new CookieManager ();
		public void RemoveAllCookie () { cookies.Clear (); }
		/// <summary>
		/// The callback is never invoked here, whereas Android calls it with whether any cookies
		/// were removed.
		/// </summary>
		public void RemoveAllCookies (IValueCallback callback) { cookies.Clear (); }
		public void Flush () { }
	}

	public sealed class CookieSyncManager : Java.Lang.Object
	{
		public static CookieSyncManager Instance { get; } = new CookieSyncManager ();
		public static CookieSyncManager CreateInstance (Context context) { return Instance; }
		public void Sync () { }
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		internal static readonly TelephonyManager Instance = new TelephonyManager ();
		public string DeviceId => null;
		public string NetworkOperatorName => "";
		public string SimSerialNumber => null;
		public PhoneType PhoneType => PhoneType.None;
	}

	public enum PhoneType { None = 0, Gsm = 1, Cdma = 2, Sip = 3 }
}

namespace Android.Provider
{
	public static class Settings
	{

		public static class Secure
		{
			public const string AndroidId = "android_id";
			/// <summary>
			/// Only android_id has a value, one fixed string, and every other name gives null;
			/// Android reads the device's secure settings table.
			/// </summary>
			public static string GetString (ContentResolver resolver, string name) { return name == AndroidId ? "0000000000000001" : null; }
			/// <summary>
			/// Gives 0 for any name here; Android throws SettingNotFoundException when the setting
			/// is absent.
			/// </summary>
			public static int GetInt (ContentResolver resolver, string name) { return 0; }
			public static int GetInt (ContentResolver resolver, string name, int def) { return def; }
		}

		public static class System
		{
			public static string GetString (ContentResolver resolver, string name) { return null; }
		}

		public static class Global
		{
			public static int GetInt (ContentResolver resolver, string name, int def) { return def; }
		}
	}
}

namespace Android.Media
{
	/// No DRM on the headless device: constructing one fails as on a device without the scheme.
	public sealed class MediaDrm : Java.Lang.Object
	{
		public const string PropertyDeviceUniqueId = "deviceUniqueId";
		public MediaDrm (Java.Util.UUID uuid) { throw new UnsupportedSchemeException ("no DRM on the device stand-in"); }
		public byte [] GetPropertyByteArray (string propertyName) { return new byte [0]; }
		public void Close () { }
		public void Release () { }
	}

	public class UnsupportedSchemeException : Java.Lang.Exception
	{
		public UnsupportedSchemeException (string message) : base (message) { }
	}
}

namespace Android.Transitions
{
	public class Transition : Java.Lang.Object
	{
		public virtual Transition SetDuration (long duration) { return this; }
		public virtual Transition SetInterpolator (Android.Animation.ITimeInterpolator interpolator) { return this; }
	}

	public class ChangeBounds : Transition { }

}
