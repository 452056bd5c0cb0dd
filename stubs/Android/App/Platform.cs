// Stands in for the smaller Android platform namespaces the app uses: Net, Net.Wifi, Locations,
// Webkit, Animation, Views.Animations, Telephony, Provider, Media, Transitions. Plain values that
// let the calls run: a network that is connected, no location fix, web views that keep their URL,
// animations that end at once on the UI loop.
using System;
using System.Collections.Generic;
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
		public static Uri Parse (string uriString) { return new StringUri (uriString); }
		public static Uri FromFile (Java.IO.File file) { return new StringUri ("file://" + file.AbsolutePath); }
		public static string Encode (string s) { return System.Uri.EscapeDataString (s ?? ""); }
		public static string Decode (string s) { return System.Uri.UnescapeDataString (s ?? ""); }
		public Builder BuildUpon () { return new Builder (ToString ()); }

		public class Builder : Java.Lang.Object
		{
			string scheme, authority, path = "", query = "";
			public Builder () { }
			internal Builder (string uri) { var u = new StringUri (uri); scheme = u.Scheme; authority = u.Host; path = u.Path ?? ""; query = u.Query ?? ""; }
			public Builder Scheme (string value) { scheme = value; return this; }
			public Builder Authority (string value) { authority = value; return this; }
			public Builder Path (string value) { path = value; return this; }
			public Builder AppendPath (string segment) { path = path.TrimEnd ('/') + "/" + Encode (segment); return this; }
			public Builder AppendQueryParameter (string key, string value) { query += (query.Length > 0 ? "&" : "") + Encode (key) + "=" + Encode (value); return this; }
			public Uri Build () { return Parse ((scheme != null ? scheme + "://" : "") + authority + path + (query.Length > 0 ? "?" + query : "")); }
		}

		class StringUri : Uri
		{
			readonly string text;
			readonly System.Uri parsed;
			public StringUri (string text) { this.text = text ?? ""; System.Uri.TryCreate (this.text, UriKind.Absolute, out parsed); }
			public override string Scheme => parsed?.Scheme;
			public override string Host => parsed?.Host;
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
		public NetworkInfo ActiveNetworkInfo => new NetworkInfo ();
		public Network ActiveNetwork => new Network ();
		public NetworkCapabilities GetNetworkCapabilities (Network network) { return new NetworkCapabilities (); }
	}

	public class Network : Java.Lang.Object { }

	public class NetworkCapabilities : Java.Lang.Object
	{
		public bool HasTransport (TransportType type) { return type == TransportType.Wifi; }
		public bool HasCapability (NetCapability capability) { return true; }
	}

	public enum TransportType { Cellular = 0, Wifi = 1, Ethernet = 3 }
	public enum NetCapability { Internet = 12, Validated = 16 }

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected => true;
		public bool IsConnectedOrConnecting => true;
		public bool IsAvailable => true;
		public ConnectivityType Type => ConnectivityType.Wifi;
		public string TypeName => "WIFI";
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
		public string SSID => "<unknown ssid>";
		public int IpAddress => 0;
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
		public double Altitude { get; set; }
		public float Bearing { get; set; }
		public float Speed { get; set; }
		public long Time { get; set; }
		public bool HasAccuracy => Accuracy > 0;
		public float DistanceTo (Location dest)
		{
			float [] r = new float [1];
			DistanceBetween (Latitude, Longitude, dest.Latitude, dest.Longitude, r);
			return r [0];
		}
		public static void DistanceBetween (double startLatitude, double startLongitude, double endLatitude, double endLongitude, float [] results)
		{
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

	/// No location provider is enabled on the headless device.
	public class LocationManager : Java.Lang.Object
	{
		internal static readonly LocationManager Instance = new LocationManager ();
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public const string PassiveProvider = "passive";
		public const string ProvidersChangedAction = "android.location.PROVIDERS_CHANGED";
		public bool IsProviderEnabled (string provider) { return false; }
		public Location GetLastKnownLocation (string provider) { return null; }
		public IList<string> GetProviders (bool enabledOnly) { return new List<string> (); }
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener) { }
		public void RequestSingleUpdate (string provider, ILocationListener listener, Android.OS.Looper looper) { }
		public void RemoveUpdates (ILocationListener listener) { }
		public bool IsLocationEnabled => false;
	}

	public class Address : Java.Lang.Object
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public string Locality { get; set; }
		public string CountryName { get; set; }
		public string Thoroughfare { get; set; }
		public string SubThoroughfare { get; set; }
		public string GetAddressLine (int index) { return null; }
	}

	public sealed class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context) { }
		public Geocoder (Context context, Java.Util.Locale locale) { }
		public static bool IsPresent => false;
		public IList<Address> GetFromLocation (double latitude, double longitude, int maxResults) { return new List<Address> (); }
		public IList<Address> GetFromLocationName (string locationName, int maxResults) { return new List<Address> (); }
		public System.Threading.Tasks.Task<IList<Address>> GetFromLocationAsync (double latitude, double longitude, int maxResults) { return System.Threading.Tasks.Task.FromResult (GetFromLocation (latitude, longitude, maxResults)); }
		public System.Threading.Tasks.Task<IList<Address>> GetFromLocationNameAsync (string locationName, int maxResults) { return System.Threading.Tasks.Task.FromResult (GetFromLocationName (locationName, maxResults)); }
	}
}

namespace Android.Webkit
{
	/// A web view that keeps the URL or HTML it was given; nothing is fetched or rendered.
	public class WebView : Android.Widget.FrameLayout
	{
		readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object> ();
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
		public void SetWebChromeClient (WebChromeClient client) { WebChromeClient = client; }
		public virtual void LoadUrl (string url)
		{
			if (WebViewClient.ShouldOverrideUrlLoading (this, url))
				return;
			Url = url;
			OriginalUrl = OriginalUrl ?? url;
			Html = null;
			Finished (url);
		}
		public virtual void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders) { LoadUrl (url); }
		public void LoadData (string data, string mimeType, string encoding) { Html = data; Url = "data:"; Finished (Url); }
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Html = data; Url = baseUrl; Finished (baseUrl); }
		public void PostUrl (string url, byte [] postData) { Url = url; Finished (url); }
		void Finished (string url)
		{
			var client = WebViewClient;
			Host.Device.Post (() => {
				client.OnPageStarted (this, url, null);
				client.OnPageFinished (this, url);
			});
		}
		public void Reload () { if (Url != null) Finished (Url); }
		public void StopLoading () { }
		public bool CanGoBack () { return false; }
		public void GoBack () { }
		public void ClearCache (bool includeDiskFiles) { }
		public void ClearHistory () { }
		public void OnResume () { }
		public void OnPause () { }
		public void Destroy () { }
		public void AddJavascriptInterface (Java.Lang.Object obj, string name) { interfaces [name] = obj; }
		public void RemoveJavascriptInterface (string name) { interfaces.Remove (name); }
		public void EvaluateJavascript (string script, IValueCallback resultCallback) { if (resultCallback != null) Host.Device.Post (() => resultCallback.OnReceiveValue (new Java.Lang.String ("null"))); }
		public static void SetWebContentsDebuggingEnabled (bool enabled) { }
	}

	public class WebSettings : Java.Lang.Object
	{
		public enum LayoutAlgorithm { Normal, SingleColumn, NarrowColumns, TextAutosizing }
		public enum ZoomDensity { Far, Medium, Close }
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool DisplayZoomControls { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool AllowContentAccess { get; set; }
		public bool DatabaseEnabled { get; set; }
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 13; Headless)";
		public CacheModes CacheMode { get; set; }
		public MixedContentHandling MixedContentMode { get; set; }
		public int TextZoom { get; set; } = 100;
		public void SetLayoutAlgorithm (LayoutAlgorithm l) { }
		public void SetSupportZoom (bool support) { }
		public void SetAppCacheEnabled (bool flag) { }
		public void SetRenderPriority (RenderPriority priority) { }
		public void SetSupportMultipleWindows (bool support) { }
		public void SetGeolocationEnabled (bool flag) { }
		public enum RenderPriority { Normal, High, Low }
	}

	public enum CacheModes { Default = -1, NoCache = 2, CacheElseNetwork = 1, CacheOnly = 3 }
	public enum MixedContentHandling { AlwaysAllow = 0, NeverAllow = 1, CompatibilityMode = 2 }

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) { return ShouldOverrideUrlLoading (view, request.Url.ToString ()); }
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl) { }
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
		public virtual void OnReceivedSslError (WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) { handler.Cancel (); }
		public virtual void OnReceivedHttpError (WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) { return null; }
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

	public class SslErrorHandler : Java.Lang.Object
	{
		public void Cancel () { }
		public void Proceed () { }
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
		public virtual void OnReceivedTitle (WebView view, string title) { }
		public virtual bool OnConsoleMessage (ConsoleMessage consoleMessage) { return false; }
	}

	public class ConsoleMessage : Java.Lang.Object
	{
		public string Message () { return ""; }
	}

	public interface IValueCallback : IJavaObject { void OnReceiveValue (Java.Lang.Object value); }

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }

	public sealed class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, string> cookies = new Dictionary<string, string> ();
		public static CookieManager Instance { get; } = new CookieManager ();
		public bool AcceptCookie () { return true; }
		public void SetAcceptCookie (bool accept) { }
		public void SetAcceptThirdPartyCookies (WebView webview, bool accept) { }
		public void SetCookie (string url, string value) { cookies [url] = value; }
		public string GetCookie (string url) { return cookies.TryGetValue (url, out var v) ? v : null; }
		public void RemoveAllCookie () { cookies.Clear (); }
		public void RemoveAllCookies (IValueCallback callback) { cookies.Clear (); }
		public void RemoveSessionCookie () { }
		public void RemoveSessionCookies (IValueCallback callback) { }
		public void Flush () { }
	}

	public sealed class CookieSyncManager : Java.Lang.Object
	{
		public static CookieSyncManager Instance { get; } = new CookieSyncManager ();
		public static CookieSyncManager CreateInstance (Context context) { return Instance; }
		public void Sync () { }
		public void StartSync () { }
		public void StopSync () { }
	}
}

namespace Android.Net.Http
{
	public class SslError : Java.Lang.Object { public string Url => null; }
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		internal static readonly TelephonyManager Instance = new TelephonyManager ();
		public string DeviceId => null;
		public string NetworkOperatorName => "";
		public string NetworkOperator => "";
		public string SimOperator => "";
		public string SimOperatorName => "";
		public string NetworkCountryIso => "";
		public string SimCountryIso => "";
		public string Line1Number => null;
		public string SimSerialNumber => null;
		public PhoneType PhoneType => PhoneType.None;
		public string GetDeviceId (int slot) { return null; }
		public string Imei => null;
	}

	public enum PhoneType { None = 0, Gsm = 1, Cdma = 2, Sip = 3 }
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionSettings = "android.settings.SETTINGS";
		public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";

		public static class Secure
		{
			public const string AndroidId = "android_id";
			public const string LocationMode = "location_mode";
			public static string GetString (ContentResolver resolver, string name) { return name == AndroidId ? "0000000000000001" : null; }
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
		public string GetPropertyString (string propertyName) { return ""; }
		public void Close () { }
		public void Release () { }
		public static bool IsCryptoSchemeSupported (Java.Util.UUID uuid) { return false; }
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
	public class Fade : Transition { }
	public class AutoTransition : Transition { }

	public static class TransitionManager
	{
		public static void BeginDelayedTransition (ViewGroup sceneRoot) { }
		public static void BeginDelayedTransition (ViewGroup sceneRoot, Transition transition) { }
	}
}
