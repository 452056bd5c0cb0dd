// Stands in for the Facebook SDK classes that take the binding's ICallbackManager (declared in
// 005_Facebook): the callback manager factory, LoginManager and ShareDialog. Compiled into the app
// assembly (TorriDor.Droid) beside 005. Nobody is logged in to Facebook and there is no Facebook
// app: a login or a share is cancelled.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Xamarin.Facebook
{
	public static class CallbackManagerFactory
	{
		public static ICallbackManager Create () { return new CallbackManager (); }

		class CallbackManager : Java.Lang.Object, ICallbackManager
		{
			public bool OnActivityResult (int requestCode, int resultCode, Intent data) { return false; }
		}
	}

}

namespace Xamarin.Facebook.Login
{
	/// Nobody is logged in to Facebook on the device stand-in.
	public class LoginManager : Java.Lang.Object
	{
		public static LoginManager Instance { get; } = new LoginManager ();
		Xamarin.Facebook.IFacebookCallback callback;
		public void LogOut () { }
		public void RegisterCallback (Xamarin.Facebook.ICallbackManager callbackManager, Xamarin.Facebook.IFacebookCallback callback) { this.callback = callback; }
		/// The login screen cannot show: the login ends at once, cancelled.
		public void LogInWithReadPermissions (Android.App.Activity activity, System.Collections.Generic.ICollection<string> permissions) { callback?.OnCancel (); }
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	/// No Facebook app on the device stand-in: the dialog cannot show and a share is cancelled.
	public class ShareDialog : Java.Lang.Object
	{
		Xamarin.Facebook.IFacebookCallback callback;
		public ShareDialog (Android.App.Activity activity) { }
		public ShareDialog (AndroidX.Fragment.App.Fragment fragment) { }
		public static bool CanShow (Java.Lang.Class contentType) { return false; }
		public void RegisterCallback (Xamarin.Facebook.ICallbackManager callbackManager, Xamarin.Facebook.IFacebookCallback callback) { this.callback = callback; }
		public void Show (Java.Lang.Object content) { var c = callback; if (c != null) Android.Host.Device.Post (c.OnCancel); }
	}
}

