/*
 * Exposes the Java class com/vk/api/sdk/VK to C# by forwarding each property and method across JNI
 * to the matching Java field or method. Every member follows the same path. It looks up a field or
 * method ID against class_ref once and caches it, packs the arguments into a stack-allocated
 * JValue array in signature order, makes the call, then wraps or converts the returned reference.
 * The cached IDs and the class handle are static state shared by all callers. Local references
 * made for strings and collections are deleted in finally blocks, and GC.KeepAlive holds managed
 * arguments until the Java call has returned.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Com.VK.Api.Sdk.Auth;
using Com.VK.Api.Sdk.Utils;
using Com.VK.Api.Sdk.Internal;
using Java.Lang;

#pragma warning disable CA1416
namespace Com.VK.Api.Sdk;

/// <summary>
/// Register ties this type to the Java class name. DoNotGenerateAcw marks it as a wrapper over an
/// existing Java class that needs no Java-side counterpart built for it.
/// </summary>
[global::Android.Runtime.Register ("com/vk/api/sdk/VK", DoNotGenerateAcw=true)]
public sealed class VK : global::Java.Lang.Object {
	/// <summary>
	/// Cached JNI field ID for the static INSTANCE field. Zero means it has not been looked up yet,
	/// and every ID field below uses the same zero-means-unresolved rule.
	/// </summary>
	static IntPtr INSTANCE_jfieldId;
	[global::Android.Runtime.Register ("INSTANCE")]
	public static global::Com.VK.Api.Sdk.VK Instance {
		get {
			// The lookup runs only on first use. The type signature string must match the Java
			// field's declared type, or the lookup fails.
			if (INSTANCE_jfieldId == IntPtr.Zero)
				INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lcom/vk/api/sdk/VK;");
			// Reads the static field and wraps it as a VK. TransferLocalRef hands the local
			// reference over to the wrapper, so none is left open here.
			return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VK>(JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId), JniHandleOwnership.TransferLocalRef);
		}
	}
	/// <summary>
	/// One cached ID is shared by the getter and the setter, so whichever runs first resolves it
	/// for both.
	/// </summary>
	static IntPtr apiManager_jfieldId;
	[global::Android.Runtime.Register ("apiManager")]
	public static global::Com.VK.Api.Sdk.VKApiManager? ApiManager {
		get {
			if (apiManager_jfieldId == IntPtr.Zero)
				apiManager_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "apiManager", "Lcom/vk/api/sdk/VKApiManager;");
			// The property is declared nullable, so callers must handle a Java field that holds no
			// object.
			return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKApiManager>(JNIEnv.GetStaticObjectField (class_ref, apiManager_jfieldId), JniHandleOwnership.TransferLocalRef);
		}
		set {
			// The setter repeats the lookup because it may run before any get.
			if (apiManager_jfieldId == IntPtr.Zero)
				apiManager_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "apiManager", "Lcom/vk/api/sdk/VKApiManager;");
			// Turns the managed wrapper into a fresh local reference for the JNI call.
			IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JNIEnv.SetStaticField (class_ref, apiManager_jfieldId, local_value);
			} finally {
				// Deleting the local reference in finally, even when the set throws, keeps
				// repeated assignments from filling the thread's local reference table.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
	}

	/// <summary>
	/// Holds the Java class reference once it is found, so later reads of class_ref reuse it
	/// instead of searching by name again.
	/// </summary>
	internal static IntPtr java_class_handle;
	internal static IntPtr class_ref {
		get {
			// JNIEnv.FindClass stores its result in java_class_handle on the first call. Every
			// field and method lookup in this class goes through here.
			return JNIEnv.FindClass ("com/vk/api/sdk/VK", ref java_class_handle);
		}
	}

	/// <summary>
	/// ThresholdClass and ThresholdType report to the Java.Lang.Object base which Java class and
	/// which managed type this wrapper stands for.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (VK); }
	}

	/// <summary>
	/// Wraps an existing Java VK reference, such as the one read from INSTANCE. The transfer value
	/// tells the base whether it takes over that reference.
	/// </summary>
	internal VK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Method IDs are cached the same way as field IDs: resolved on the first call and reused after
	/// that.
	/// </summary>
	static IntPtr id_getApiVersion;
	public static unsafe string ApiVersion {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VK']/method[@name='getApiVersion' and count(parameter)=0]"
		[Register ("getApiVersion", "()Ljava/lang/String;", "")]
		get {
			if (id_getApiVersion == IntPtr.Zero)
				id_getApiVersion = JNIEnv.GetStaticMethodID (class_ref, "getApiVersion", "()Ljava/lang/String;");
			// Converts the returned Java string into a .NET string and releases the local
			// reference. The ! tells the compiler to treat the result as non-null.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getApiVersion), JniHandleOwnership.TransferLocalRef)!;
		}
	}

	static IntPtr id_isLoggedIn;
	public static unsafe bool IsLoggedIn {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VK']/method[@name='isLoggedIn' and count(parameter)=0]"
		[Register ("isLoggedIn", "()Z", "")]
		get {
			if (id_isLoggedIn == IntPtr.Zero)
				id_isLoggedIn = JNIEnv.GetStaticMethodID (class_ref, "isLoggedIn", "()Z");
			// With the "()Z" signature the Java boolean arrives as a C# bool, with nothing to wrap
			// or release.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLoggedIn);
		}
	}

	/// <summary>
	/// Unlike the other members, UrlResolver is an instance property. It calls through this
	/// object's Handle with GetMethodID and CallObjectMethod, so it needs a VK object, for example
	/// VK.Instance.UrlResolver.
	/// </summary>
	static IntPtr id_getUrlResolver;
	public unsafe global::Com.VK.Api.Sdk.Utils.VKUrlResolver? UrlResolver {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VK']/method[@name='getUrlResolver' and count(parameter)=0]"
		[Register ("getUrlResolver", "()Lcom/vk/api/sdk/utils/VKUrlResolver;", "")]
		get {
			if (id_getUrlResolver == IntPtr.Zero)
				id_getUrlResolver = JNIEnv.GetMethodID (class_ref, "getUrlResolver", "()Lcom/vk/api/sdk/utils/VKUrlResolver;");
			return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.VKUrlResolver>(JNIEnv.CallObjectMethod (Handle, id_getUrlResolver), JniHandleOwnership.TransferLocalRef);
		}
	}

	static IntPtr id_getUserId;
	public static unsafe int UserId {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VK']/method[@name='getUserId' and count(parameter)=0]"
		[Register ("getUserId", "()I", "")]
		get {
			if (id_getUserId == IntPtr.Zero)
				id_getUserId = JNIEnv.GetStaticMethodID (class_ref, "getUserId", "()I");
			// With "()I" the result is a Java int, which maps directly onto a 32-bit C# int.
			return JNIEnv.CallStaticIntMethod  (class_ref, id_getUserId);
		}
	}

	static IntPtr id_addTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_;
	[Register ("addTokenExpiredHandler", "(Lcom/vk/api/sdk/VKTokenExpiredHandler;)V", "")]
	public static unsafe void AddTokenExpiredHandler (global::Com.VK.Api.Sdk.IVKTokenExpiredHandler handler)
	{
		if (id_addTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_ == IntPtr.Zero)
			id_addTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_ = JNIEnv.GetStaticMethodID (class_ref, "addTokenExpiredHandler", "(Lcom/vk/api/sdk/VKTokenExpiredHandler;)V");
		// The array has one slot per Java parameter and lives on the stack only for the duration
		// of this call.
		JValue* __args = stackalloc JValue [1];
		// JValue takes the handler's Java handle. After this line nothing else refers to the
		// managed wrapper.
		__args [0] = new JValue (handler);
		JNIEnv.CallStaticVoidMethod  (class_ref, id_addTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_, __args);
		// Without KeepAlive, the handler wrapper could be collected and its handle released while
		// the Java call is still using it.
		GC.KeepAlive (handler);
	}

	static IntPtr id_clearAccessToken_Landroid_content_Context_;
	[Register ("clearAccessToken", "(Landroid/content/Context;)V", "")]
	public static unsafe void ClearAccessToken (global::Android.Content.Context context)
	{
		if (id_clearAccessToken_Landroid_content_Context_ == IntPtr.Zero)
			id_clearAccessToken_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "clearAccessToken", "(Landroid/content/Context;)V");
		JValue* __args = stackalloc JValue [1];
		// The context is passed as its Java handle, the one reference argument this call needs.
		__args [0] = new JValue (context);
		JNIEnv.CallStaticVoidMethod  (class_ref, id_clearAccessToken_Landroid_content_Context_, __args);
		GC.KeepAlive (context);
	}

	/// <summary>
	/// JavaTypeParameters records that the Java method is generic in T. T does not appear in this
	/// C# signature, so request and callback are passed as their non-generic types.
	/// </summary>
	static IntPtr id_execute_Lcom_vk_api_sdk_internal_ApiCommand_Lcom_vk_api_sdk_VKApiCallback_;
	[Register ("execute", "(Lcom/vk/api/sdk/internal/ApiCommand;Lcom/vk/api/sdk/VKApiCallback;)V", "")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public static unsafe void Execute (global::Com.VK.Api.Sdk.Internal.ApiCommand request, global::Com.VK.Api.Sdk.IVKApiCallback callback)
	{
		if (id_execute_Lcom_vk_api_sdk_internal_ApiCommand_Lcom_vk_api_sdk_VKApiCallback_ == IntPtr.Zero)
			id_execute_Lcom_vk_api_sdk_internal_ApiCommand_Lcom_vk_api_sdk_VKApiCallback_ = JNIEnv.GetStaticMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/internal/ApiCommand;Lcom/vk/api/sdk/VKApiCallback;)V");
		// Slots 0 and 1 follow the Java signature, ApiCommand first and then VKApiCallback.
		// Swapping them would hand Java objects of the wrong types.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (request);
		__args [1] = new JValue (callback);
		JNIEnv.CallStaticVoidMethod  (class_ref, id_execute_Lcom_vk_api_sdk_internal_ApiCommand_Lcom_vk_api_sdk_VKApiCallback_, __args);
		// Both reference arguments stay reachable until the Java call has returned, not merely
		// until their handles were copied into the array.
		GC.KeepAlive (request);
		GC.KeepAlive (callback);
	}

	static IntPtr id_executeSync_Lcom_vk_api_sdk_internal_ApiCommand_;
	[Register ("executeSync", "(Lcom/vk/api/sdk/internal/ApiCommand;)Ljava/lang/Object;", "")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public static unsafe global::Java.Lang.Object? ExecuteSync (global::Com.VK.Api.Sdk.Internal.ApiCommand cmd)
	{
		if (id_executeSync_Lcom_vk_api_sdk_internal_ApiCommand_ == IntPtr.Zero)
			id_executeSync_Lcom_vk_api_sdk_internal_ApiCommand_ = JNIEnv.GetStaticMethodID (class_ref, "executeSync", "(Lcom/vk/api/sdk/internal/ApiCommand;)Ljava/lang/Object;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (cmd);
		// The result comes back as Java.Lang.Object because T is not carried over, so callers must
		// convert it to the type the command produces. The local reference goes to the wrapper.
		var __rsval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod (class_ref, id_executeSync_Lcom_vk_api_sdk_internal_ApiCommand_, __args), JniHandleOwnership.TransferLocalRef);
		// KeepAlive runs after the call and before the return, so cmd stays alive for the whole
		// Java call.
		GC.KeepAlive (cmd);
		return __rsval;
	}

	static IntPtr id_getAppId_Landroid_content_Context_;
	[Register ("getAppId", "(Landroid/content/Context;)I", "")]
	public static unsafe int GetAppId (global::Android.Content.Context context)
	{
		if (id_getAppId_Landroid_content_Context_ == IntPtr.Zero)
			id_getAppId_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getAppId", "(Landroid/content/Context;)I");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (context);
		// The Java int result is returned directly. It is stored first so that KeepAlive can still
		// run after the call.
		var __rsval = JNIEnv.CallStaticIntMethod  (class_ref, id_getAppId_Landroid_content_Context_, __args);
		GC.KeepAlive (context);
		return __rsval;
	}

	static IntPtr id_initialize_Landroid_content_Context_;
	[Register ("initialize", "(Landroid/content/Context;)V", "")]
	public static unsafe void Initialize (global::Android.Content.Context context)
	{
		if (id_initialize_Landroid_content_Context_ == IntPtr.Zero)
			id_initialize_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "initialize", "(Landroid/content/Context;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (context);
		// Initialize passes only the context. Any work it does happens on the Java side.
		JNIEnv.CallStaticVoidMethod  (class_ref, id_initialize_Landroid_content_Context_, __args);
		GC.KeepAlive (context);
	}

	static IntPtr id_login_Landroid_app_Activity_;
	[Register ("login", "(Landroid/app/Activity;)V", "")]
	public static unsafe void Login (global::Android.App.Activity activity)
	{
		if (id_login_Landroid_app_Activity_ == IntPtr.Zero)
			id_login_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "login", "(Landroid/app/Activity;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (activity);
		// The activity is passed as its Java handle and kept alive until login returns.
		JNIEnv.CallStaticVoidMethod  (class_ref, id_login_Landroid_app_Activity_, __args);
		GC.KeepAlive (activity);
	}

	static IntPtr id_login_Landroid_app_Activity_Ljava_util_Collection_;
	[Register ("login", "(Landroid/app/Activity;Ljava/util/Collection;)V", "")]
	public static unsafe void Login (global::Android.App.Activity activity, global::System.Collections.Generic.ICollection<global::Com.VK.Api.Sdk.Auth.VKScope> scopes)
	{
		if (id_login_Landroid_app_Activity_Ljava_util_Collection_ == IntPtr.Zero)
			id_login_Landroid_app_Activity_Ljava_util_Collection_ = JNIEnv.GetStaticMethodID (class_ref, "login", "(Landroid/app/Activity;Ljava/util/Collection;)V");
		// Converts the managed scope collection into a Java collection local reference. The try
		// starts only after this succeeds, so the finally never deletes a reference that was not
		// made.
		IntPtr native_scopes = JavaCollection<global::Com.VK.Api.Sdk.Auth.VKScope>.ToLocalJniHandle (scopes);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (activity);
			__args [1] = new JValue (native_scopes);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_login_Landroid_app_Activity_Ljava_util_Collection_, __args);
		} finally {
			// Deleting the reference in finally releases the Java collection whether or not login
			// throws. The KeepAlive calls sit in the same finally, so they run on both paths.
			JNIEnv.DeleteLocalRef (native_scopes);
		GC.KeepAlive (activity);
		GC.KeepAlive (scopes);
		}
	}

	static IntPtr id_logout;
	[Register ("logout", "()V", "")]
	public static unsafe void Logout ()
	{
		if (id_logout == IntPtr.Zero)
			id_logout = JNIEnv.GetStaticMethodID (class_ref, "logout", "()V");
		// Logout takes no arguments, so no argument array is built and nothing needs to be kept
		// alive.
		JNIEnv.CallStaticVoidMethod  (class_ref, id_logout);
	}

	static IntPtr id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_;
	/// <summary>
	/// The Java boolean is returned unchanged. requestCode and resultCode travel as plain ints, so
	/// only data and callback need KeepAlive.
	/// </summary>
	[Register ("onActivityResult", "(IILandroid/content/Intent;Lcom/vk/api/sdk/auth/VKAuthCallback;)Z", "")]
	public static unsafe bool OnActivityResult (int requestCode, int resultCode, global::Android.Content.Intent data, global::Com.VK.Api.Sdk.Auth.IVKAuthCallback callback)
	{
		if (id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_ == IntPtr.Zero)
			id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_ = JNIEnv.GetStaticMethodID (class_ref, "onActivityResult", "(IILandroid/content/Intent;Lcom/vk/api/sdk/auth/VKAuthCallback;)Z");
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (requestCode);
		__args [1] = new JValue (resultCode);
		__args [2] = new JValue (data);
		__args [3] = new JValue (callback);
		var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_, __args);
		GC.KeepAlive (data);
		GC.KeepAlive (callback);
		return __rsval;
	}

	static IntPtr id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_Z;
	/// <summary>
	/// This overload adds a fifth slot for showErrorToast. Its signature ends in "Z)Z" for the
	/// extra boolean parameter and the boolean result.
	/// </summary>
	[Register ("onActivityResult", "(IILandroid/content/Intent;Lcom/vk/api/sdk/auth/VKAuthCallback;Z)Z", "")]
	public static unsafe bool OnActivityResult (int requestCode, int resultCode, global::Android.Content.Intent data, global::Com.VK.Api.Sdk.Auth.IVKAuthCallback callback, bool showErrorToast)
	{
		if (id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_Z == IntPtr.Zero)
			id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_Z = JNIEnv.GetStaticMethodID (class_ref, "onActivityResult", "(IILandroid/content/Intent;Lcom/vk/api/sdk/auth/VKAuthCallback;Z)Z");
		JValue* __args = stackalloc JValue [5];
		__args [0] = new JValue (requestCode);
		__args [1] = new JValue (resultCode);
		__args [2] = new JValue (data);
		__args [3] = new JValue (callback);
		__args [4] = new JValue (showErrorToast);
		var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_onActivityResult_IILandroid_content_Intent_Lcom_vk_api_sdk_auth_VKAuthCallback_Z, __args);
		GC.KeepAlive (data);
		GC.KeepAlive (callback);
		return __rsval;
	}

	static IntPtr id_removeTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_;
	/// <summary>
	/// Mirrors AddTokenExpiredHandler, calling removeTokenExpiredHandler with the same argument
	/// handling.
	/// </summary>
	[Register ("removeTokenExpiredHandler", "(Lcom/vk/api/sdk/VKTokenExpiredHandler;)V", "")]
	public static unsafe void RemoveTokenExpiredHandler (global::Com.VK.Api.Sdk.IVKTokenExpiredHandler handler)
	{
		if (id_removeTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_ == IntPtr.Zero)
			id_removeTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_ = JNIEnv.GetStaticMethodID (class_ref, "removeTokenExpiredHandler", "(Lcom/vk/api/sdk/VKTokenExpiredHandler;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (handler);
		JNIEnv.CallStaticVoidMethod  (class_ref, id_removeTokenExpiredHandler_Lcom_vk_api_sdk_VKTokenExpiredHandler_, __args);
		GC.KeepAlive (handler);
	}

	static IntPtr id_saveAccessToken_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_;
	[Register ("saveAccessToken", "(Landroid/content/Context;ILjava/lang/String;Ljava/lang/String;)V", "")]
	public static unsafe void SaveAccessToken (global::Android.Content.Context context, int userId, string accessToken, string secret)
	{
		if (id_saveAccessToken_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
			id_saveAccessToken_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "saveAccessToken", "(Landroid/content/Context;ILjava/lang/String;Ljava/lang/String;)V");
		// Both strings become new Java string local references before the try. The finally deletes
		// both, whether the call succeeds or throws.
		IntPtr native_accessToken = JNIEnv.NewString (accessToken);
		IntPtr native_secret = JNIEnv.NewString (secret);
		try {
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (context);
			// userId goes by value as a Java int, the "I" in the signature.
			__args [1] = new JValue (userId);
			__args [2] = new JValue (native_accessToken);
			__args [3] = new JValue (native_secret);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_saveAccessToken_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_accessToken);
			JNIEnv.DeleteLocalRef (native_secret);
		// Only context gets KeepAlive, because the two strings were already turned into separate
		// Java strings and the call no longer needs their managed values.
		GC.KeepAlive (context);
		}
	}

	static IntPtr id_setCredentials_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_Z;
	/// <summary>
	/// Uses the same marshalling as SaveAccessToken, plus a fifth boolean slot for
	/// saveAccessTokenToStorage. The signature must end in "Z)V" to match.
	/// </summary>
	[Register ("setCredentials", "(Landroid/content/Context;ILjava/lang/String;Ljava/lang/String;Z)V", "")]
	public static unsafe void SetCredentials (global::Android.Content.Context context, int userId, string accessToken, string secret, bool saveAccessTokenToStorage)
	{
		if (id_setCredentials_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
			id_setCredentials_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_Z = JNIEnv.GetStaticMethodID (class_ref, "setCredentials", "(Landroid/content/Context;ILjava/lang/String;Ljava/lang/String;Z)V");
		IntPtr native_accessToken = JNIEnv.NewString (accessToken);
		IntPtr native_secret = JNIEnv.NewString (secret);
		try {
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context);
			__args [1] = new JValue (userId);
			__args [2] = new JValue (native_accessToken);
			__args [3] = new JValue (native_secret);
			__args [4] = new JValue (saveAccessTokenToStorage);
			// The argument order is context, userId, accessToken, secret, then the flag, matching
			// the Java parameter list slot for slot.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setCredentials_Landroid_content_Context_ILjava_lang_String_Ljava_lang_String_Z, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_accessToken);
			JNIEnv.DeleteLocalRef (native_secret);
		GC.KeepAlive (context);
		}
	}
}
