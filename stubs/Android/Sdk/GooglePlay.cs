// Stands in for Google Play Services (Android.Gms.*): the API client connects at once; location
// answers "no fix" (no updates; the last location is the one stubs/Device sets); geofences are
// kept, and a position set inside one sends its pending intent an enter event; sign-in signs in a
// test account unless stubs/Device said cancel; maps keep their camera and markers; the advertising
// id is empty with tracking limited; tasks complete on the UI loop.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	public interface IOnSuccessListener : IJavaObject { void OnSuccess (Java.Lang.Object result); }
	public interface IOnFailureListener : IJavaObject { void OnFailure (Java.Lang.Exception e); }

	/// A task already finished with a result or an exception; listeners run on the UI loop.
	public class Task : Java.Lang.Object
	{
		internal Task (Java.Lang.Object result, Java.Lang.Exception exception) { Result = result; Exception = exception; }
		public Java.Lang.Object Result { get; }
		public Java.Lang.Exception Exception { get; }
		public bool IsSuccessful => Exception == null;
		public bool IsCanceled => false;
		/// <summary>
		/// Unlike Google Play services, which calls success listeners only when the task completes,
		/// this stub's task is already complete, so the listener is queued on the UI loop as soon
		/// as it is added.
		/// </summary>
		public Task AddOnSuccessListener (IOnSuccessListener listener) { if (Exception == null) Android.Host.Device.Post (() => listener.OnSuccess (Result)); return this; }
		/// <summary>
		/// The activity is ignored: Google Play services removes an activity-scoped listener when
		/// that activity stops, but here the listener always runs.
		/// </summary>
		public Task AddOnSuccessListener (Activity activity, IOnSuccessListener listener) { return AddOnSuccessListener (listener); }
		public Task AddOnFailureListener (IOnFailureListener listener) { if (Exception != null) Android.Host.Device.Post (() => listener.OnFailure (Exception)); return this; }
		public Task AddOnFailureListener (Activity activity, IOnFailureListener listener) { return AddOnFailureListener (listener); }
		internal static Task FromResult (Java.Lang.Object result) { return new Task (result, null); }
		internal static Task FromException (Java.Lang.Exception e) { return new Task (null, e); }
	}
}

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
		public const int SignInRequired = 4;
		public ConnectionResult (int statusCode) { ErrorCode = statusCode; }
		public int ErrorCode { get; }
		/// <summary>
		/// HasResolution is always false and StartResolutionForResult does nothing here, unlike
		/// Google Play services, which opens the resolution screen.
		/// </summary>
		public bool HasResolution => false;
		public bool IsSuccess => ErrorCode == Success;
		public string ErrorMessage => null;
		public void StartResolutionForResult (Activity activity, int requestCode) { }
	}

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();
		/// <summary>
		/// Always reports Success without checking the device, unlike Google Play services.
		/// </summary>
		public int IsGooglePlayServicesAvailable (Context context) { return ConnectionResult.Success; }
	}

	public class GooglePlayServicesNotAvailableException : Java.Lang.Exception
	{
		public GooglePlayServicesNotAvailableException (int errorCode) { ErrorCode = errorCode; }
		public int ErrorCode { get; }
	}

	public class SupportErrorDialogFragment : AndroidX.Fragment.App.DialogFragment
	{
		/// <summary>
		/// The given dialog is ignored: the fragment returned does not wrap it, unlike Google Play
		/// services.
		/// </summary>
		public static SupportErrorDialogFragment NewInstance (Dialog dialog) { return new SupportErrorDialogFragment (); }
	}
}

namespace Android.Gms.Common.Apis
{
	public interface IResult : IJavaObject { Statuses Status { get; } }
	public interface IResultCallback : IJavaObject { void OnResult (Java.Lang.Object result); }

	public class Statuses : Java.Lang.Object, IResult
	{
		public Statuses (int code) { StatusCode = code; }
		public int StatusCode { get; }
		public bool IsSuccess => StatusCode == CommonStatusCodes.Success;
		public Statuses Status => this;
		public bool HasResolution => false;
	}

	public abstract class PendingResult : Java.Lang.Object
	{
		public abstract void SetResultCallback (IResultCallback callback);
	}

	class DonePendingResult : PendingResult
	{
		readonly Java.Lang.Object result;
		public DonePendingResult (Java.Lang.Object result) { this.result = result; }
		public override void SetResultCallback (IResultCallback callback) { Android.Host.Device.Post (() => callback.OnResult (result)); }
	}

	public class Api : Java.Lang.Object { }

	public class ApiException : Java.Lang.Exception
	{
		public ApiException (Statuses status) : base ("status " + status.StatusCode) { Status = status; StatusCode = status.StatusCode; }
		public Statuses Status { get; }
		public int StatusCode { get; }
	}

	public class ResolvableApiException : ApiException
	{
		public ResolvableApiException (Statuses status) : base (status) { }
		/// <summary>
		/// Does nothing here, unlike Google Play services, which starts the resolution activity.
		/// </summary>
		public void StartResolutionForResult (Activity activity, int requestCode) { }
	}

	public class CommonStatusCodes : Java.Lang.Object
	{
		public const int Success = 0;
		public const int Canceled = 16;
	}

	/// Connects at once and reports it on the UI loop.
	public class GoogleApiClient : Java.Lang.Object
	{
		public interface IConnectionCallbacks : IJavaObject
		{
			void OnConnected (Bundle connectionHint);
			void OnConnectionSuspended (int cause);
		}

		public interface IOnConnectionFailedListener : IJavaObject { void OnConnectionFailed (ConnectionResult result); }

		readonly List<IConnectionCallbacks> callbacks;
		GoogleApiClient (List<IConnectionCallbacks> callbacks) { this.callbacks = callbacks; }
		public bool IsConnected { get; private set; }
		public bool IsConnecting => false;
		/// <summary>
		/// Unlike Google Play services, where connecting is asynchronous, IsConnected is already
		/// true before the posted OnConnected callbacks run. Connection-failed listeners are
		/// dropped by the builder and never called.
		/// </summary>
		public void Connect ()
		{
			IsConnected = true;
			foreach (var c in callbacks)
				Android.Host.Device.Post (() => c.OnConnected (null));
		}
		public void Disconnect () { IsConnected = false; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly List<IConnectionCallbacks> callbacks = new List<IConnectionCallbacks> ();
			public Builder (Context context) { }
			public Builder AddApi (Api api) { return this; }
			public Builder AddConnectionCallbacks (IConnectionCallbacks listener) { callbacks.Add (listener); return this; }
			public Builder AddOnConnectionFailedListener (IOnConnectionFailedListener listener) { return this; }
			public GoogleApiClient Build () { return new GoogleApiClient (callbacks); }
		}
	}
}

namespace Android.Gms.Location
{
	using Android.Gms.Common.Apis;
	using Android.Gms.Tasks;

	public interface IGeofence : IJavaObject { string RequestId { get; } }

	public static class Geofence
	{
		public const int GeofenceTransitionEnter = 1;
		public const long NeverExpire = -1;
	}

	class GeofenceItem : Java.Lang.Object, IGeofence
	{
		public string RequestId { get; set; }
		public double Latitude, Longitude;
		public float Radius;
	}

	public class GeofenceBuilder : Java.Lang.Object
	{
		readonly GeofenceItem item = new GeofenceItem ();
		public GeofenceBuilder SetRequestId (string requestId) { item.RequestId = requestId; return this; }
		public GeofenceBuilder SetCircularRegion (double latitude, double longitude, float radius) { item.Latitude = latitude; item.Longitude = longitude; item.Radius = radius; return this; }
		/// <summary>
		/// Expiration and transition types are ignored here: fences never expire, and only enter
		/// events are ever sent, never exit or dwell as in Google Play services.
		/// </summary>
		public GeofenceBuilder SetExpirationDuration (long durationMillis) { return this; }
		public GeofenceBuilder SetTransitionTypes (int transitionTypes) { return this; }
		public IGeofence Build () { return item; }
	}

	public class GeofencingRequest : Java.Lang.Object
	{
		public const int InitialTriggerEnter = 1;
		public IList<IGeofence> Geofences { get; private set; } = new List<IGeofence> ();
		internal int InitialTrigger;

		public sealed class Builder : Java.Lang.Object
		{
			readonly GeofencingRequest request = new GeofencingRequest ();
			public Builder AddGeofences (IList<IGeofence> geofences) { foreach (var g in geofences) request.Geofences.Add (g); return this; }
			public Builder SetInitialTrigger (int initialTrigger) { request.InitialTrigger = initialTrigger; return this; }
			public GeofencingRequest Build () { return request; }
		}
	}

	public class GeofencingEvent : Java.Lang.Object
	{
		internal const string TransitionExtra = "gms.geofence.transition", IdsExtra = "gms.geofence.ids";
		public static GeofencingEvent FromIntent (Intent intent)
		{
			var ids = intent?.GetStringExtra (IdsExtra)?.Split (',') ?? new string [0];
			return new GeofencingEvent { GeofenceTransition = intent?.GetIntExtra (TransitionExtra, -1) ?? -1, TriggeringGeofences = ids.Select (id => (IGeofence) new GeofenceItem { RequestId = id }).ToList () };
		}
		public bool HasError => false;
		public int ErrorCode => 0;
		public int GeofenceTransition { get; private set; } = -1;
		public IList<IGeofence> TriggeringGeofences { get; private set; } = new List<IGeofence> ();
	}

	public static class GeofenceStatusCodes
	{
		/// <summary>
		/// Returns "status " and the number, not the code's name as Google Play services gives.
		/// </summary>
		public static string GetStatusCodeString (int statusCode) { return "status " + statusCode; }
	}

	public interface IGeofencingApi : IJavaObject
	{
		PendingResult AddGeofences (GoogleApiClient client, GeofencingRequest geofencingRequest, PendingIntent pendingIntent);
		PendingResult RemoveGeofences (GoogleApiClient client, PendingIntent pendingIntent);
	}

	public interface IFusedLocationProviderApi : IJavaObject
	{
		Android.Locations.Location GetLastLocation (GoogleApiClient client);
	}

	/// The registered geofences; each position stubs/Device sets is checked against them.
	class GeofencingApi : Java.Lang.Object, IGeofencingApi
	{
		static readonly List<(GeofenceItem fence, PendingIntent intent)> fences = new List<(GeofenceItem, PendingIntent)> ();
		static readonly HashSet<GeofenceItem> inside = new HashSet<GeofenceItem> ();
		internal static Android.Locations.Location Position;

		public PendingResult AddGeofences (GoogleApiClient client, GeofencingRequest geofencingRequest, PendingIntent pendingIntent)
		{
			lock (fences) {
				foreach (GeofenceItem fence in geofencingRequest.Geofences) {
					fences.Add ((fence, pendingIntent));
					if (geofencingRequest.InitialTrigger != GeofencingRequest.InitialTriggerEnter && Position != null && Contains (fence, Position))
						inside.Add (fence);
				}
			}
			Check ();
			return new DonePendingResult (new Statuses (CommonStatusCodes.Success));
		}

		public PendingResult RemoveGeofences (GoogleApiClient client, PendingIntent pendingIntent)
		{
			lock (fences) {
				inside.RemoveWhere (f => fences.Any (x => x.fence == f && x.intent == pendingIntent));
				fences.RemoveAll (x => x.intent == pendingIntent);
			}
			return new DonePendingResult (new Statuses (CommonStatusCodes.Success));
		}

		internal static int Count { get { lock (fences) return fences.Count; } }

		internal static void MoveTo (double latitude, double longitude)
		{
			Position = new Android.Locations.Location ("network") { Latitude = latitude, Longitude = longitude, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () };
			Check ();
		}

		static bool Contains (GeofenceItem fence, Android.Locations.Location position)
		{
			return position.DistanceTo (new Android.Locations.Location ("") { Latitude = fence.Latitude, Longitude = fence.Longitude }) <= fence.Radius;
		}

		/// Sends each pending intent the zones just entered (transition 1, enter).
		static void Check ()
		{
			var entered = new List<(GeofenceItem fence, PendingIntent intent)> ();
			lock (fences) {
				if (Position == null)
					return;
				foreach (var x in fences) {
					if (!Contains (x.fence, Position))
						inside.Remove (x.fence);
					else if (inside.Add (x.fence))
						entered.Add (x);
				}
			}
			foreach (var group in entered.GroupBy (x => x.intent)) {
				group.Key.Intent.PutExtra (GeofencingEvent.TransitionExtra, Geofence.GeofenceTransitionEnter);
				group.Key.Intent.PutExtra (GeofencingEvent.IdsExtra, string.Join (",", group.Select (x => x.fence.RequestId)));
				group.Key.Send ();
			}
		}
	}

	class FusedLocationApi : Java.Lang.Object, IFusedLocationProviderApi
	{
		public Android.Locations.Location GetLastLocation (GoogleApiClient client) { return GeofencingApi.Position; }
	}

	public static class LocationServices
	{
		public static readonly Api API = new Api ();
		public static readonly IGeofencingApi GeofencingApi = new GeofencingApi ();
		public static readonly IFusedLocationProviderApi FusedLocationApi = new FusedLocationApi ();
		public static FusedLocationProviderClient GetFusedLocationProviderClient (Context context) { return new FusedLocationProviderClient (); }
		public static FusedLocationProviderClient GetFusedLocationProviderClient (Activity activity) { return new FusedLocationProviderClient (); }
		public static SettingsClient GetSettingsClient (Context context) { return new SettingsClient (); }
		public static SettingsClient GetSettingsClient (Activity activity) { return new SettingsClient (); }
	}

	public class FusedLocationProviderClient : Java.Lang.Object
	{
		public Task LastLocation => Task.FromResult (GeofencingApi.Position);
		public Task GetLastLocation () { return LastLocation; }
		/// <summary>
		/// No update ever reaches the callback here, unlike Google Play services.
		/// </summary>
		public Task RequestLocationUpdates (LocationRequest request, LocationCallback callback, Android.OS.Looper looper) { return Task.FromResult (null); }
		public Task RemoveLocationUpdates (LocationCallback callback) { return Task.FromResult (null); }
	}

	public class SettingsClient : Java.Lang.Object
	{
		/// Location is off on the headless device: the check fails without a resolution.
		public Task CheckLocationSettings (LocationSettingsRequest request) { return Task.FromException (new ApiException (new Statuses (8502))); }
	}

	public class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;
		public static LocationRequest Create () { return new LocationRequest (); }
		public int Priority { get; set; }
		public long Interval { get; set; }
		public long FastestInterval { get; set; }
		public int NumUpdates { get; set; }
		public float SmallestDisplacement { get; set; }
		public LocationRequest SetPriority (int priority) { Priority = priority; return this; }
		public LocationRequest SetInterval (long millis) { Interval = millis; return this; }
		public LocationRequest SetFastestInterval (long millis) { FastestInterval = millis; return this; }
		public LocationRequest SetExpirationDuration (long millis) { return this; }
	}

	public class LocationSettingsRequest : Java.Lang.Object
	{
		public sealed class Builder : Java.Lang.Object
		{
			public Builder AddLocationRequest (LocationRequest request) { return this; }
			public LocationSettingsRequest Build () { return new LocationSettingsRequest (); }
		}
	}

	public class LocationSettingsResponse : Java.Lang.Object
	{
		public LocationSettingsStates LocationSettingsStates { get; } = new LocationSettingsStates ();
	}

	public class LocationSettingsStates : Java.Lang.Object
	{
		/// <summary>
		/// Always false here.
		/// </summary>
		public bool IsGpsUsable => false;
	}

	public class LocationResult : Java.Lang.Object
	{
		public Android.Locations.Location LastLocation => null;
		public IList<Android.Locations.Location> Locations => new List<Android.Locations.Location> ();
	}

	public abstract class LocationCallback : Java.Lang.Object
	{
		public virtual void OnLocationResult (LocationResult result) { }
	}

	public abstract class LocationCallbackBase : LocationCallback { }
}

namespace Android.Gms.Auth.Api.SignIn
{
	using Android.Gms.Tasks;

	public class GoogleSignInAccount : Java.Lang.Object
	{
		internal GoogleSignInAccount (string id, string email, string givenName, string familyName)
		{
			Id = id;
			Email = email;
			DisplayName = givenName + " " + familyName;
			GivenName = givenName;
			FamilyName = familyName;
		}

		public string Id { get; }
		public string Email { get; }
		public string DisplayName { get; }
		public string GivenName { get; }
		public string FamilyName { get; }
		public string ServerAuthCode { get; }
	}

	public class GoogleSignInOptions : Java.Lang.Object
	{
		public static readonly GoogleSignInOptions DefaultSignIn = new GoogleSignInOptions ();

		public sealed class Builder : Java.Lang.Object
		{
			/// <summary>
			/// The options and every request call are ignored, so each built GoogleSignInOptions
			/// behaves the same.
			/// </summary>
			public Builder (GoogleSignInOptions options) { }
			public Builder RequestEmail () { return this; }
			public Builder RequestId () { return this; }
			public GoogleSignInOptions Build () { return new GoogleSignInOptions (); }
		}
	}

	/// The sign-in screen (Activities.Start answers it) signs in the test account, or is cancelled.
	public class GoogleSignInClient : Java.Lang.Object
	{
		public Intent SignInIntent => new Intent (SignInActivity.Action);
	}

	static class SignInActivity
	{
		public const string Action = "com.google.android.gms.auth.GOOGLE_SIGN_IN";
		internal const string AccountId = "account_id";

		/// The screen's result: the test account's id, or cancelled.
		internal static (Result, Intent) Answer (Intent intent)
		{
			return Android.Host.Device.CancelSignIn ? (Result.Canceled, null) : (Result.Ok, new Intent ().PutExtra (AccountId, "100000000000000000002"));
		}
	}

	public static class GoogleSignIn
	{
		public static GoogleSignInClient GetClient (Activity activity, GoogleSignInOptions options) { return new GoogleSignInClient (); }
		public static GoogleSignInClient GetClient (Context context, GoogleSignInOptions options) { return new GoogleSignInClient (); }
		public static Task GetSignedInAccountFromIntent (Intent data)
		{
			var id = data?.GetStringExtra (SignInActivity.AccountId);
			if (id != null)
				return Task.FromResult (new GoogleSignInAccount (id, "test.guest@example.com", "Test", "Guest"));
			return Task.FromException (new Android.Gms.Common.Apis.ApiException (new Android.Gms.Common.Apis.Statuses (Android.Gms.Common.Apis.CommonStatusCodes.Canceled)));
		}
	}
}

namespace Android.Gms.Ads.Identifier
{
	public class AdvertisingIdClient : Java.Lang.Object
	{
		public static Info GetAdvertisingIdInfo (Context context) { return new Info ("", true); }

		public sealed class Info : Java.Lang.Object
		{
			public Info (string advertisingId, bool limitAdTrackingEnabled) { Id = advertisingId; IsLimitAdTrackingEnabled = limitAdTrackingEnabled; }
			public string Id { get; }
			public bool IsLimitAdTrackingEnabled { get; }
		}
	}
}

namespace Google.Ads.Identifier
{
	public class AdvertisingIdClient : global::Android.Gms.Ads.Identifier.AdvertisingIdClient { }
}
