// Stands in for the VK SDK binding classes that 043_ComVKApiSdk uses and no file of it declares
// (VKApiConfig, the validation callback and credentials, the OkHttp call and config classes, the
// Internal API command, the illegal-credentials event plumbing), and for the VK SDK's Java side that
// 043's calls reach (VkStandIn, below). Compiled into the app assembly (TorriDor.Droid) beside 043,
// because VKOkHttpProvider's nested interface completes a partial class there. No Java VM: these are
// plain peers.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Com.VK.Api.Sdk.Auth;

namespace Com.VK.Api.Sdk
{
	[Register ("com/vk/api/sdk/VKApiConfig", DoNotGenerateAcw = true)]
	public class VKApiConfig : Java.Lang.Object
	{
		protected VKApiConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/vk/api/sdk/VKApiValidationHandler$Callback", DoNotGenerateAcw = true)]
	public class VKApiValidationHandlerCallback : Java.Lang.Object
	{
		protected VKApiValidationHandlerCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/vk/api/sdk/VKApiValidationHandler$Credentials", DoNotGenerateAcw = true)]
	public class VKApiValidationHandlerCredentials : Java.Lang.Object
	{
		protected VKApiValidationHandlerCredentials (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class InvalidCredentialsEventArgs : EventArgs
	{
		public InvalidCredentialsEventArgs (string methodName, Org.Json.JSONObject userBanInfo) { MethodName = methodName; UserBanInfo = userBanInfo; }
		public string MethodName { get; }
		public Org.Json.JSONObject UserBanInfo { get; }
	}

	public class UserDeactivatedEventArgs : EventArgs
	{
		public UserDeactivatedEventArgs (string methodName) { MethodName = methodName; }
		public string MethodName { get; }
	}

	/// Hands the listener's calls to the events of VKApiManager.
	internal sealed class IVKApiIllegalCredentialsListenerImplementor : Java.Lang.Object, IVKApiIllegalCredentialsListener
	{
		readonly object sender;
		public EventHandler<InvalidCredentialsEventArgs> OnInvalidCredentialsHandler;
		public EventHandler<UserDeactivatedEventArgs> OnUserDeactivatedHandler;

		public IVKApiIllegalCredentialsListenerImplementor (object sender) { this.sender = sender; }
		public void OnInvalidCredentials (string methodName, Org.Json.JSONObject userBanInfo) { OnInvalidCredentialsHandler?.Invoke (sender, new InvalidCredentialsEventArgs (methodName, userBanInfo)); }
		public void OnUserDeactivated (string methodName) { OnUserDeactivatedHandler?.Invoke (sender, new UserDeactivatedEventArgs (methodName)); }
		internal static bool __IsEmpty (IVKApiIllegalCredentialsListenerImplementor value) { return value.OnInvalidCredentialsHandler == null && value.OnUserDeactivatedHandler == null; }
	}

	/// <summary>
	/// VK's side of the SDK calls the app makes, as a sign-in service's stand-in: VK.login opens VK's
	/// sign-in screen, which signs in a test account (cancelled when stubs/Device said cancel) and
	/// hands the result to VK.onActivityResult's callback; the account follows a group once the app
	/// opened the group's page (https://vk.com/&lt;group&gt;); of the API methods, groups.isMember
	/// answers from that. Kept in a file of the data folder, as an install keeps its token.
	/// </summary>
	static class VkStandIn
	{
		const int LoginRequestCode = 282;
		const string LoginAction = "com.vk.api.sdk.LOGIN";

		/// The signed-in flag ("signed-in") and the groups followed, one a line.
		static string File => System.IO.Path.Combine (Device.DataFolder, "vk-account.txt");
		static HashSet<string> Account => new HashSet<string> (System.IO.File.Exists (File) ? System.IO.File.ReadAllLines (File) : new string [0]);
		static bool SignedIn => Account.Contains ("signed-in");
		static void Add (string line) { System.IO.File.AppendAllLines (File, new [] { line }); }

		/// A method call built with VKMethodCall.Builder: its method and arguments.
		sealed class BuiltCall : VKMethodCall
		{
			public readonly Dictionary<string, string> Values;
			public BuiltCall (Dictionary<string, string> values) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Values = values; }
		}

		/// What a builder was given, or a token's fields.
		static readonly ConditionalWeakTable<object, Dictionary<string, string>> values = new ConditionalWeakTable<object, Dictionary<string, string>> ();
		static VKApiManager apiManager;

		[ModuleInitializer]
		internal static void Register ()
		{
			Device.OtherAppStarted += intent => {
				if (intent.Action == Intent.ActionView && intent.Data?.Host == "vk.com" && SignedIn)
					Add ("group " + intent.Data.Path.Trim ('/'));
			};
			Device.OtherApps [LoginAction] = intent => {
				if (Device.CancelSignIn)
					return (Result.Canceled, null);
				Add ("signed-in");
				return (Result.Ok, new Intent ());
			};
			Java ("com/vk/api/sdk/VK.isLoggedIn", (self, args) => SignedIn);
			Java ("com/vk/api/sdk/VK.getUserId", (self, args) => SignedIn ? 100000003 : 0);
			Java ("com/vk/api/sdk/VK.getApiVersion", (self, args) => "5.131");
			Java ("com/vk/api/sdk/VK.apiManager", (self, args) => apiManager ??= new VKApiManager (null));
			Java ("com/vk/api/sdk/VK.login", (self, args) => {
				((Activity) args [0]).StartActivityForResult (new Intent (LoginAction), LoginRequestCode);
				return null;
			});
			Java ("com/vk/api/sdk/VK.onActivityResult", (self, args) => {
				if ((int) args [0] != LoginRequestCode)
					return false;
				var callback = (IVKAuthCallback) args [3];
				if ((int) args [1] != (int) Result.Ok) {
					callback?.OnLoginFailed (new Exceptions.VKAuthException ());
					return true;
				}
				var fields = new Dictionary<string, string> { ["user_id"] = "100000003", ["access_token"] = "test-vk-token", ["email"] = "test.guest@example.com" };
				var token = new VKAccessToken (fields);
				values.AddOrUpdate (token, fields);
				callback?.OnLogin (token);
				return true;
			});
			Java ("com/vk/api/sdk/auth/VKAccessToken.getUserId", (self, args) => int.Parse (Values (self) ["user_id"]));
			Java ("com/vk/api/sdk/auth/VKAccessToken.getAccessToken", (self, args) => Values (self) ["access_token"]);
			Java ("com/vk/api/sdk/auth/VKAccessToken.getEmail", (self, args) => Values (self) ["email"]);
			Java ("com/vk/api/sdk/VKMethodCall$Builder.method", (self, args) => Set (self, "method", args [0]));
			Java ("com/vk/api/sdk/VKMethodCall$Builder.version", (self, args) => Set (self, "v", args [0]));
			Java ("com/vk/api/sdk/VKMethodCall$Builder.args", (self, args) => Set (self, (string) args [0], args [1]));
			Java ("com/vk/api/sdk/VKMethodCall$Builder.build", (self, args) => new BuiltCall (new Dictionary<string, string> (Values (self))));
			Java ("com/vk/api/sdk/VKApiManager.execute", (self, args) => {
				var call = ((BuiltCall) args [0]).Values;
				if (call.GetValueOrDefault ("method") != "groups.isMember")
					throw new Exceptions.VKApiException ("Unknown method passed");
				var member = SignedIn && Account.Contains ("group " + call.GetValueOrDefault ("group_id"));
				return ((IVKApiResponseParser) args [1]).Parse ("{\"response\":" + (member ? 1 : 0) + "}");
			});
		}

		static void Java (string member, Func<object, object [], object> code)
		{
			lock (JNIEnv.JavaSide)
				JNIEnv.JavaSide [member] = code;
		}

		static Dictionary<string, string> Values (object self) { return values.GetValue (self, key => new Dictionary<string, string> ()); }

		static object Set (object builder, string key, object value)
		{
			Values (builder) [key] = value?.ToString ();
			return builder;
		}
	}

	public abstract partial class VKOkHttpProvider
	{
		[Register ("com/vk/api/sdk/VKOkHttpProvider$BuilderUpdateFunction", "", "Com.VK.Api.Sdk.VKOkHttpProvider/IBuilderUpdateFunctionInvoker")]
		public interface IBuilderUpdateFunction : IJavaObject
		{
		}
	}
}

namespace Com.VK.Api.Sdk.Exceptions
{
	[Register ("com/vk/api/sdk/exceptions/VKApiException", DoNotGenerateAcw = true)]
	public class VKApiException : Java.Lang.Exception
	{
		public VKApiException (string message) : base (message) { }
		protected VKApiException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Com.VK.Api.Sdk.Internal
{
	[Register ("com/vk/api/sdk/internal/ApiCommand", DoNotGenerateAcw = true)]
	public abstract class ApiCommand : Java.Lang.Object
	{
		protected ApiCommand () { }
		protected ApiCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/vk/api/sdk/internal/HttpMultipartEntry", "", "")]
	public interface IHttpMultipartEntry : IJavaObject
	{
	}
}

namespace Com.VK.Api.Sdk.Okhttp
{
	[Register ("com/vk/api/sdk/okhttp/OkHttpMethodCall", DoNotGenerateAcw = true)]
	public class OkHttpMethodCall : Java.Lang.Object
	{
		protected OkHttpMethodCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/vk/api/sdk/okhttp/OkHttpExecutorConfig", DoNotGenerateAcw = true)]
	public class OkHttpExecutorConfig : Java.Lang.Object
	{
		protected OkHttpExecutorConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
