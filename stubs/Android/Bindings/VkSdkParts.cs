// Stands in for the VK SDK binding classes that 043_ComVKApiSdk uses and no file of it declares
// (VKApiConfig, the validation callback and credentials, the OkHttp call and config classes, the
// Internal API command, the illegal-credentials event plumbing). Compiled into the app assembly
// (TorriDor.Droid) beside 043, because VKOkHttpProvider's nested interface completes a partial class
// there. No Java VM: these are plain peers.
using System;
using Android.Runtime;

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
