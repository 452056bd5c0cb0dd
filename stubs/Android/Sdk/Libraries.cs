// Stands in for the Android SDK bindings the app calls: Glide (image loading: the view gets the
// image's path as its source), Lottie (animations end at once), Adjust and HockeyApp (events and
// crash reports are written to the log), Facebook (a login signs in a test account, see
// Bindings/FacebookParts.cs; a share is cancelled), Stripe's client key, ZXing.Net.Mobile's scanner
// (its camera sees what stubs/Device's scan shows it), and the few namespaces the files import
// without calling into them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string Camera = "android.permission.CAMERA";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
		}
	}
}

namespace Java.Lang.Reflect
{
	public sealed class Field : Java.Lang.Object
	{
		/// <summary>
		/// Get always throws here, while Java's Field.get returns the field's value on the given
		/// object.
		/// </summary>
		public Java.Lang.Object Get (Java.Lang.Object obj) { throw new Java.Lang.Exception ("no such field on the device stand-in"); }
	}

	/// Reflection on hidden Java classes finds nothing on the device stand-in.
	public sealed class Method : Java.Lang.Object
	{
		public Java.Lang.Object Invoke (Java.Lang.Object receiver, params Java.Lang.Object [] args) { throw new Java.Lang.Exception ("no such method on the device stand-in"); }
	}
}

namespace Com.Bumptech.Glide
{
	using Com.Bumptech.Glide.Request;
	using Com.Bumptech.Glide.Signature;
	using Com.Bumptech.Glide.Load;

	public class Glide : Java.Lang.Object
	{
		static readonly Glide instance = new Glide ();
		public static Glide Get (Context context) { return instance; }
		public static RequestManager With (Context context) { return new RequestManager (); }
		public static RequestManager With (AndroidX.Fragment.App.Fragment fragment) { return new RequestManager (); }
		public void ClearMemory () { }
		public void TrimMemory (int level) { }
	}

	public class RequestManager : Java.Lang.Object
	{
		public DrawableTypeRequest Load (string path) { return new DrawableTypeRequest (path); }
		/// <summary>
		/// Clear does nothing here, so the view keeps the path it was given, whereas Glide cancels
		/// the view's request and clears its image.
		/// </summary>
		public void Clear (Android.Views.View view) { }
	}

	/// A load request: Into gives the view the image's path and reports the result to its listener.
	public class DrawableTypeRequest : Java.Lang.Object
	{
		readonly string path;
		IRequestListener listener;
		internal DrawableTypeRequest (string path) { this.path = path; }
		/// <summary>
		/// These calls only return the request, so the crop, placeholder, error image, animation
		/// and cache key they would set in Glide have no effect here.
		/// </summary>
		public DrawableTypeRequest CenterCrop () { return this; }
		public DrawableTypeRequest FitCenter () { return this; }
		public DrawableTypeRequest DontAnimate () { return this; }
		public DrawableTypeRequest Placeholder (int resourceId) { return this; }
		public DrawableTypeRequest Placeholder (Android.Graphics.Drawables.Drawable drawable) { return this; }
		public DrawableTypeRequest Error (int resourceId) { return this; }
		public DrawableTypeRequest Signature (IKey signature) { return this; }
		public DrawableTypeRequest Listener (IRequestListener value) { listener = value; return this; }
		public void Into (ImageView view)
		{
			view.Source = path;
			// The listener gets null for the resource and the target, where Glide passes the
			// loaded drawable and the target, and OnException is never called here.
			var l = listener;
			if (l != null)
				Android.Host.Device.Post (() => l.OnResourceReady (null, new Java.Lang.String (path ?? ""), null, false, true));
		}
	}
}

namespace Com.Bumptech.Glide.Load
{
	public interface IKey : IJavaObject { }
}

namespace Com.Bumptech.Glide.Load.Engine
{
	public sealed class DiskCacheStrategy : Java.Lang.Object
	{
		public static readonly DiskCacheStrategy All = new DiskCacheStrategy ();
		public static readonly DiskCacheStrategy None = new DiskCacheStrategy ();
	}
}

namespace Com.Bumptech.Glide.Signature
{
	public class StringSignature : Java.Lang.Object, Com.Bumptech.Glide.Load.IKey
	{
		public StringSignature (string signature) { Value = signature; }
		public string Value { get; }
	}
}

namespace Com.Bumptech.Glide.Request
{
	public interface IRequestListener : IJavaObject
	{
		bool OnException (Java.Lang.Exception e, Java.Lang.Object model, Com.Bumptech.Glide.Request.Target.ITarget target, bool isFirstResource);
		bool OnResourceReady (Java.Lang.Object resource, Java.Lang.Object model, Com.Bumptech.Glide.Request.Target.ITarget target, bool isFromMemoryCache, bool isFirstResource);
	}
}

namespace Com.Bumptech.Glide.Request.Target
{
	public interface ITarget : IJavaObject { }
}

namespace Com.Airbnb.Lottie
{
	public class LottieAnimationView : Android.Widget.ImageView
	{
		public LottieAnimationView (Context context) : base (context) { }
		public LottieAnimationView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public bool IsAnimating { get; private set; }
		public void CancelAnimation () { IsAnimating = false; }
		/// <summary>
		/// The callback is ignored here, so the animation's colour does not change as it would in
		/// Lottie.
		/// </summary>
		public void AddValueCallback (Com.Airbnb.Lottie.Model.KeyPath keyPath, Java.Lang.Object property, Com.Airbnb.Lottie.Value.LottieValueCallback callback) { }
	}

	public static class LottieProperty
	{
		public static readonly Java.Lang.Integer Color = new Java.Lang.Integer (1);
	}
}

namespace Com.Airbnb.Lottie.Model
{
	public class KeyPath : Java.Lang.Object
	{
		public KeyPath (params string [] keys) { Keys = keys; }
		public string [] Keys { get; }
	}
}

namespace Com.Airbnb.Lottie.Value
{
	public class LottieValueCallback : Java.Lang.Object
	{
		public LottieValueCallback (Java.Lang.Object value) { Value = value; }
		public LottieValueCallback (Android.Graphics.Color value) { Value = new Java.Lang.Integer (value); }
		public Java.Lang.Object Value { get; }
	}
}

namespace Com.Adjust.Sdk
{
	/// Events are written to the log and recorded in Events (stubs/Device's events command); no
	/// attribution is known.
	public static class Adjust
	{
		public static readonly List<string> Events = new List<string> ();
		public static AdjustAttribution Attribution => null;
		public static void TrackEvent (AdjustEvent e)
		{
			var text = e.Token + (e.Revenue != 0 ? " revenue " + e.Revenue + " " + e.Currency : "") + string.Concat (e.PartnerParameters.Select (p => " " + p.Key + "=" + p.Value));
			Log.Info ("Adjust", "event " + text);
			lock (Events)
				Events.Add (text);
		}
		/// <summary>
		/// These do nothing here. In Adjust, OnCreate starts the SDK, and OnResume and OnPause
		/// track sessions.
		/// </summary>
		public static void OnCreate (AdjustConfig config) { }
		public static void OnResume () { }
		public static void OnPause () { }
	}

	public class AdjustConfig : Java.Lang.Object
	{
		public AdjustConfig (Context context, string appToken, string environment) { }
	}

	public class AdjustAttribution : Java.Lang.Object
	{
		public string Adid { get; set; }
		public string Campaign { get; set; }
		public string Network { get; set; }
	}

	public class AdjustEvent : Java.Lang.Object
	{
		readonly Dictionary<string, string> partnerParameters = new Dictionary<string, string> ();
		readonly Dictionary<string, string> callbackParameters = new Dictionary<string, string> ();
		public AdjustEvent (string eventToken) { Token = eventToken; }
		public string Token { get; }
		public double Revenue { get; private set; }
		public string Currency { get; private set; }
		public void SetRevenue (double revenue, string currency) { Revenue = revenue; Currency = currency; }
		public void AddPartnerParameter (string key, string value) { partnerParameters [key] = value; }
		internal IEnumerable<KeyValuePair<string, string>> PartnerParameters => partnerParameters;
	}
}

namespace HockeyApp.Android
{
	public abstract class CrashManagerListener : Java.Lang.Object
	{
		public virtual bool ShouldAutoUploadCrashes () { return false; }
		public virtual void OnConfirmedCrashesFound () { }
		public virtual void OnNewCrashesFound () { }
		public virtual bool IncludeThreadDetails () { return false; }
		public virtual void OnCrashesSent () { }
		public virtual string Description => null;
		public virtual string Contact => null;
		public virtual string UserID => null;
	}

	/// No crash reports are kept between runs, so nothing is found or sent.
	public static class CrashManager
	{
		public static void Register (Context context, string appIdentifier, CrashManagerListener listener) { }
		public static void Register (Context context, string appIdentifier) { }
	}
}

namespace HockeyApp.Android.Utils
{
	public static class HockeyLog
	{
		public static int LogLevel { get; set; }
	}
}

namespace Stripe
{
	public static class StripeClient
	{
		public static string DefaultPublishableKey { get; set; }
	}
}

namespace Xamarin.Facebook
{
	public static class FacebookSdk
	{
		public static bool IsInitialized { get; private set; }
		/// <summary>
		/// Only the flag is set, and ApplicationId stays null until it is assigned, while the
		/// Facebook SDK reads it from the app's manifest.
		/// </summary>
		public static void SdkInitialize (Context context) { IsInitialized = true; }
		public static string ApplicationId { get; set; }
	}

	public class FacebookException : Java.Lang.Exception
	{
		public FacebookException () { }
		public FacebookException (string message) : base (message) { }
	}

	public interface IFacebookCallback : IJavaObject
	{
		void OnCancel ();
		void OnError (FacebookException error);
		void OnSuccess (Java.Lang.Object result);
	}

	public class AccessToken : Java.Lang.Object
	{
		public AccessToken (string token, string userId) { Token = token; UserId = userId; }
		public string Token { get; }
		public string UserId { get; }
		/// <summary>
		/// Always null here, while a Facebook access token carries the id of the app it was issued
		/// to.
		/// </summary>
		public string ApplicationId { get; }
	}
}

namespace Xamarin.Facebook.AppEvents
{
	/// The app events are recorded in Events (stubs/Device's events command), not sent.
	public class AppEventsLogger : Java.Lang.Object
	{
		public static readonly List<string> Events = new List<string> ();
		public static AppEventsLogger NewLogger (Context context) { return new AppEventsLogger (); }
		public void LogEvent (string eventName) { Record (eventName, null, null); }
		public void LogEvent (string eventName, Android.OS.Bundle parameters) { Record (eventName, null, parameters); }
		public void LogEvent (string eventName, double valueToSum) { Record (eventName, valueToSum, null); }
		static void Record (string eventName, double? valueToSum, Android.OS.Bundle parameters)
		{
			lock (Events)
				Events.Add (eventName + (valueToSum != null ? " " + valueToSum : "") + Firebase.Analytics.FirebaseAnalytics.Describe (parameters));
		}
	}
}

namespace Firebase.Analytics
{
	/// The analytics events are recorded in Events (stubs/Device's events command), not sent.
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		public static readonly List<string> Events = new List<string> ();
		public static FirebaseAnalytics GetInstance (Context context) { return new FirebaseAnalytics (); }
		public void LogEvent (string name, Android.OS.Bundle parameters)
		{
			lock (Events)
				Events.Add (name + Describe (parameters));
		}
		internal static string Describe (Android.OS.Bundle parameters)
		{
			return parameters == null ? "" : string.Concat (parameters.KeySet ().Select (k => " " + k + "=" + parameters.GetString (k)));
		}
	}
}

namespace Xamarin.Facebook.Login
{
	public class LoginResult : Java.Lang.Object
	{
		public LoginResult (Xamarin.Facebook.AccessToken accessToken) { AccessToken = accessToken; }
		public Xamarin.Facebook.AccessToken AccessToken { get; }
	}
}

namespace Xamarin.Facebook.Share.Model
{
	public class ShareLinkContent : Java.Lang.Object
	{
		public string ContentTitle { get; private set; }
		public string ContentDescription { get; private set; }
		public Android.Net.Uri ContentUrl { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly ShareLinkContent content = new ShareLinkContent ();
			public Builder SetContentTitle (string value) { content.ContentTitle = value; return this; }
			public Builder SetContentDescription (string value) { content.ContentDescription = value; return this; }
			public Builder SetContentUrl (Android.Net.Uri value) { content.ContentUrl = value; return this; }
			/// <summary>
			/// Build returns the builder's single content object, so setters called after Build
			/// change content already built, whereas Facebook's builder makes a new object each
			/// time.
			/// </summary>
			public ShareLinkContent Build () { return content; }
		}
	}
}

namespace ZXing.Mobile
{
	public class CameraResolution
	{
		public int Width { get; set; }
		public int Height { get; set; }
	}

	public delegate CameraResolution CameraResolutionSelectorDelegate (List<CameraResolution> availableResolutions);

	public class MobileBarcodeScanningOptions
	{
		public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat> ();
		public CameraResolutionSelectorDelegate CameraResolutionSelector { get; set; }
	}

	/// The scanner's fragment: its camera opens when scanning starts (the options pick one of the
	/// camera's resolutions) and each code it sees while analyzing goes to the handler on a worker
	/// thread, as the library's decoder does.
	public class ZXingScannerFragment : AndroidX.Fragment.App.Fragment
	{
		static ZXingScannerFragment scanning;
		Action<Result> handler;
		MobileBarcodeScanningOptions options;

		public bool IsAnalyzing { get; private set; }
		public CameraResolution CameraResolution { get; private set; }

		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			// The view is an empty layout with no camera preview, unlike the library's fragment.
			return new FrameLayout (Context);
		}

		public void StartScanning (Action<Result> scanResultHandler, MobileBarcodeScanningOptions options = null)
		{
			handler = scanResultHandler;
			this.options = options ?? new MobileBarcodeScanningOptions ();
			// Here the camera's list is always these three resolutions, where the library asks the
			// device camera. With no selector, or one that returns null, the first and largest is
			// used.
			var resolutions = new List<CameraResolution> { new CameraResolution { Width = 1920, Height = 1080 }, new CameraResolution { Width = 1280, Height = 720 }, new CameraResolution { Width = 640, Height = 480 } };
			CameraResolution = this.options.CameraResolutionSelector?.Invoke (resolutions) ?? resolutions [0];
			IsAnalyzing = true;
			// Only one scanner is tracked. A fragment that starts scanning replaces any that was
			// scanning before, and See feeds only that fragment.
			scanning = this;
		}

		public void StopScanning () { IsAnalyzing = false; if (scanning == this) scanning = null; }
		public void PauseAnalysis () { IsAnalyzing = false; }
		public void ResumeAnalysis () { IsAnalyzing = handler != null && scanning == this; }

		/// The camera of the scanner that is scanning sees this text as a QR code; false when no
		/// scanner analyzes (or it looks only for other formats).
		public static bool See (string text)
		{
			var scanner = scanning;
			if (scanner == null || !scanner.IsAnalyzing || scanner.options.PossibleFormats.Count > 0 && !scanner.options.PossibleFormats.Contains (BarcodeFormat.QR_CODE))
				return false;
			var handler = scanner.handler;
			System.Threading.Tasks.Task.Run (() => handler (new Result (text, null, null, BarcodeFormat.QR_CODE)));
			return true;
		}
	}
}

// Namespaces the app files import without calling into them.
namespace Plugin.Messaging { static class NamespaceHolder { } }
namespace FFImageLoading { static class NamespaceHolder { } }
namespace FFImageLoading.Views { static class NamespaceHolder { } }
namespace ObservableScrollView { static class NamespaceHolder { } }
namespace Android.Telecom { static class NamespaceHolder { } }
namespace Android.Support.V7.View { static class NamespaceHolder { } }
namespace Android.Support.Design.Internal { static class NamespaceHolder { } }
namespace Android.Support.Design.Behavior { static class NamespaceHolder { } }
namespace Java.Util.Regex { static class NamespaceHolder { } }
namespace Android.Gms.Common.Api { static class NamespaceHolder { } }
namespace Com.Bumptech.Glide.Request.Animation { static class NamespaceHolder { } }
