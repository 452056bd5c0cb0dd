/*
 * Wraps Java auth objects so .NET code can use them through JNI. IVKAuthCallbackInvoker works in
 * both directions. Its OnLogin and OnLoginFailed forward calls to a Java callback object, and its
 * static n_ handlers receive calls from Java, turn the raw handles into managed objects and call
 * the managed interface. VKAccessToken wraps a Java token object and keeps only its handle. Its
 * constructor builds the Java instance from a string dictionary. Each getter or Save call finds
 * its Java method id on first use, caches it, then calls that method on the wrapped handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.VK.Api.Sdk.Exceptions;

namespace Com.VK.Api.Sdk.Auth {

	/// <summary>
	/// The attribute maps this class to the Java interface name. DoNotGenerateAcw=true means no
	/// Java wrapper class is produced, because the Java object already exists and this class only
	/// calls into it.
	/// </summary>
	[global::Android.Runtime.Register ("com/vk/api/sdk/auth/VKAuthCallback", DoNotGenerateAcw=true)]
	internal class IVKAuthCallbackInvoker : global::Java.Lang.Object, IVKAuthCallback {

		/// <summary>
		/// Resolved once when the type initializes and used only by Validate to check incoming
		/// handles. Unlike class_ref, it refers to the interface, not to the concrete class of a
		/// wrapped object.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/vk/api/sdk/auth/VKAuthCallback");

		/// <summary>
		/// Reports the concrete class captured in the constructor rather than the interface
		/// reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IVKAuthCallbackInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is created in the
		/// constructor and released in Dispose, and the OnLogin and OnLoginFailed method ids are
		/// looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Delegates to Java.Lang.Object.GetObject to get a managed IVKAuthCallback for the handle;
		/// transfer says whether the caller's JNI reference is taken over.
		/// </summary>
		public static new IVKAuthCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IVKAuthCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A handle whose object does not
		/// implement the Java callback interface therefore raises InvalidCastException naming both
		/// types, instead of producing a wrapper that fails on its first call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.vk.api.sdk.auth.VKAuthCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below mean a repeated Dispose skips the delete, so the
			// global reference is deleted at most once; base cleanup runs last.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVKAuthCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base  (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference stored in class_ref, and the local one
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed onLogin bridge. It is built on first request and
		/// then reused for every registration.
		/// </summary>
		static Delegate cb_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_;

		static Delegate GetOnLogin_Lcom_vk_api_sdk_auth_VKAccessToken_Handler ()
		{
			if (cb_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_ == null)
				cb_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLogin_Lcom_vk_api_sdk_auth_VKAccessToken_);

			return cb_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_;
		}

		/// <summary>
		/// Runs when Java calls onLogin on a managed implementation. Both handles are only borrowed
		/// (DoNotTransfer): the receiver resolves to its managed IVKAuthCallback and the token to a
		/// VKAccessToken wrapper, then the managed OnLogin runs.
		/// </summary>
		static void n_OnLogin_Lcom_vk_api_sdk_auth_VKAccessToken_(IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Auth.IVKAuthCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var token = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKAccessToken> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.OnLogin (token);
		}

		/// <summary>
		/// Per-instance method id that stays zero until the first OnLogin call resolves it against
		/// class_ref.
		/// </summary>
		IntPtr id_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_;
		public unsafe void OnLogin (global::Com.VK.Api.Sdk.Auth.VKAccessToken token)
		{
			if (id_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_ == IntPtr.Zero)
				id_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_ = JNIEnv.GetMethodID (class_ref, "onLogin", "(Lcom/vk/api/sdk/auth/VKAccessToken;)V");
			// One stack slot holds the token, the single argument of the (VKAccessToken)V
			// signature.
			JValue* __jargs = stackalloc JValue [1];
			__jargs [0] = new JValue (token);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLogin_Lcom_vk_api_sdk_auth_VKAccessToken_, __jargs);
		}

		static Delegate cb_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_;

		/// <summary>
		/// Same lazy, reused delegate pattern as the onLogin handler, here for the failure path.
		/// </summary>
		static Delegate GetOnLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_Handler ()
		{
			if (cb_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_ == null)
				cb_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_);

			return cb_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_;
		}

		/// <summary>
		/// Mirrors the onLogin bridge, but resolves the argument to a managed VKAuthException
		/// before calling the managed OnLoginFailed.
		/// </summary>
		static void n_OnLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_(IntPtr jnienv, IntPtr native__this, IntPtr native_authException)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Auth.IVKAuthCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var authException = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Exceptions.VKAuthException> (native_authException, JniHandleOwnership.DoNotTransfer);
			__this.OnLoginFailed (authException);
		}

		IntPtr id_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_;
		public unsafe void OnLoginFailed (global::Com.VK.Api.Sdk.Exceptions.VKAuthException authException)
		{
			// Same lazy lookup as OnLogin, using the signature that takes the exception type.
			if (id_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_ == IntPtr.Zero)
				id_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_ = JNIEnv.GetMethodID (class_ref, "onLoginFailed", "(Lcom/vk/api/sdk/exceptions/VKAuthException;)V");
			JValue* __jargs = stackalloc JValue [1];
			__jargs [0] = new JValue (authException);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_, __jargs);
		}

	}

	/// <summary>
	/// Managed peer of the Java token class. It holds only the handle and reads every value through
	/// a JNI call, so each property read crosses into Java.
	/// </summary>
	[Register("com/vk/api/sdk/auth/VKAccessToken", DoNotGenerateAcw=true)]
	public sealed class VKAccessToken : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on the first access of class_ref and reused after that; all
		/// instances share it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/auth/VKAccessToken", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKAccessToken); }
		}

		/// <summary>
		/// Wraps an existing Java token; ownership of javaReference follows transfer.
		/// </summary>
		internal VKAccessToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method id, resolved once and shared by all instances.
		/// </summary>
		static IntPtr id_ctor_Ljava_util_Map_;
		[Register (".ctor", "(Ljava/util/Map;)V", "")]
		public unsafe VKAccessToken (global::System.Collections.Generic.IDictionary<string, string> @params) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a handle is already attached, so no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			const string __id = "(Ljava/util/Map;)V";
			// Converts the dictionary to a Java map and returns a local reference, which the
			// finally block deletes whether construction succeeds or throws.
			IntPtr native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			try {
				JValue* __jargs = stackalloc JValue [1];
				__jargs [0] = new JValue (native_params);

				if (((object) this).GetType () != typeof (VKAccessToken)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __jargs),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __jargs);
					return;
				}

				if (id_ctor_Ljava_util_Map_ == IntPtr.Zero)
					id_ctor_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Map;)V");
				// StartCreateInstance allocates the object and returns a local reference that
				// SetHandle takes over (TransferLocalRef). FinishCreateInstance then runs the
				// (Map)V constructor on it.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Map_, __jargs),
				           JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_util_Map_, __jargs);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				// Keeps the managed dictionary reachable until the JNI calls that use the map
				// built from it have returned.
				global::System.GC.KeepAlive (@params);
			}
		}

		static IntPtr id_getAccessToken;
		public string AccessToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getAccessToken' and count(parameter)=0]"
			[Register ("getAccessToken", "()Ljava/lang/String;", "")]
			get {
				// Each getter resolves its method id on first use and caches it in a static field
				// shared by every instance. GetString takes over the returned local string
				// reference and converts it to a .NET string.
				if (id_getAccessToken == IntPtr.Zero)
					id_getAccessToken = JNIEnv.GetMethodID (class_ref, "getAccessToken", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCreated;
		public long Created {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getCreated' and count(parameter)=0]"
			[Register ("getCreated", "()J", "")]
			get {
				if (id_getCreated == IntPtr.Zero)
					id_getCreated = JNIEnv.GetMethodID (class_ref, "getCreated", "()J");
				// Passes the Java long through unchanged; no unit conversion happens here.
				return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getCreated);
			}
		}

		static IntPtr id_getEmail;
		public string Email {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getEmail' and count(parameter)=0]"
			[Register ("getEmail", "()Ljava/lang/String;", "")]
			get {
				if (id_getEmail == IntPtr.Zero)
					id_getEmail = JNIEnv.GetMethodID (class_ref, "getEmail", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getEmail), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isValid;
		public bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='isValid' and count(parameter)=0]"
			[Register ("isValid", "()Z", "")]
			get {
				// Nothing is cached here: each read calls isValid on the Java object again.
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isValid);
			}
		}

		static IntPtr id_getPhone;
		public string Phone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getPhone' and count(parameter)=0]"
			[Register ("getPhone", "()Ljava/lang/String;", "")]
			get {
				if (id_getPhone == IntPtr.Zero)
					id_getPhone = JNIEnv.GetMethodID (class_ref, "getPhone", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPhone), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPhoneAccessKey;
		public string PhoneAccessKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getPhoneAccessKey' and count(parameter)=0]"
			[Register ("getPhoneAccessKey", "()Ljava/lang/String;", "")]
			get {
				if (id_getPhoneAccessKey == IntPtr.Zero)
					id_getPhoneAccessKey = JNIEnv.GetMethodID (class_ref, "getPhoneAccessKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPhoneAccessKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSecret;
		public string Secret {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getSecret' and count(parameter)=0]"
			[Register ("getSecret", "()Ljava/lang/String;", "")]
			get {
				if (id_getSecret == IntPtr.Zero)
					id_getSecret = JNIEnv.GetMethodID (class_ref, "getSecret", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getSecret), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getUserId;
		public int UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()I", "")]
			get {
				if (id_getUserId == IntPtr.Zero)
					id_getUserId = JNIEnv.GetMethodID (class_ref, "getUserId", "()I");
				// The Java int maps directly to a 32-bit C# int.
				return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getUserId);
			}
		}

		static IntPtr id_save_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='save' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("save", "(Landroid/os/Bundle;)V", "")]
		public unsafe void Save (global::Android.OS.Bundle bundle)
		{
			// Both Save overloads call the Java method save but differ in signature, so each
			// caches its own method id.
			if (id_save_Landroid_os_Bundle_ == IntPtr.Zero)
				id_save_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "save", "(Landroid/os/Bundle;)V");
			JValue* __jargs = stackalloc JValue [1];
			__jargs [0] = new JValue (bundle);
			global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_save_Landroid_os_Bundle_, __jargs);
			// Only the bundle's handle went to Java, so the managed wrapper is kept alive until
			// the call returns.
			global::System.GC.KeepAlive (bundle);
		}

		static IntPtr id_save_Lcom_vk_api_sdk_VKKeyValueStorage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKAccessToken']/method[@name='save' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKKeyValueStorage']]"
		[Register ("save", "(Lcom/vk/api/sdk/VKKeyValueStorage;)V", "")]
		public unsafe void Save (global::Com.VK.Api.Sdk.IVKKeyValueStorage storage)
		{
			if (id_save_Lcom_vk_api_sdk_VKKeyValueStorage_ == IntPtr.Zero)
				id_save_Lcom_vk_api_sdk_VKKeyValueStorage_ = JNIEnv.GetMethodID (class_ref, "save", "(Lcom/vk/api/sdk/VKKeyValueStorage;)V");
			JValue* __jargs = stackalloc JValue [1];
			__jargs [0] = new JValue (storage);
			global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_save_Lcom_vk_api_sdk_VKKeyValueStorage_, __jargs);
			// Keeps the storage wrapper reachable until the Java save has finished using its
			// handle.
			global::System.GC.KeepAlive (storage);
		}
	}
}
