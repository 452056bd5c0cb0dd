/*
 * Exposes a Java HTTP executor object to C# through JNI. Each member looks up its Java method ID
 * once and caches it in a static field. It then packs the arguments into a stack-allocated JValue
 * array and turns the returned local reference into a managed string or wrapper. The constructor
 * creates and attaches the Java peer, and the instance members then call through Handle. Execute,
 * CheckNonSecretMethodCall, GetActualAccessToken and GetActualSecret are virtual. Java reaches a
 * managed override through their cached n_ callbacks, and the managed base versions use a
 * nonvirtual call so they do not re-enter that override. MethodResponse wraps the Java object that
 * the single-argument Execute returns.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Okhttp {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/okhttp/OkHttpExecutor", DoNotGenerateAcw=true)]
	public class OkHttpExecutor : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference. FindClass fills it through the ref argument on the
		/// first read of class_ref, and later reads reuse it instead of looking the class up by
		/// name again.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/okhttp/OkHttpExecutor", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this Java class ends and managed subclasses
		/// begin. The virtual members compare GetType() with ThresholdType to choose between a
		/// virtual and a nonvirtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OkHttpExecutor); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance, for example when
		/// GetObject turns a returned handle into an OkHttpExecutor. The transfer value says
		/// whether the new wrapper takes over javaReference.
		/// </summary>
		protected OkHttpExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID. It is looked up only on the path that constructs the exact base
		/// type, and then reused.
		/// </summary>
		static IntPtr id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpExecutorConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/constructor[@name='OkHttpExecutor' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpExecutorConfig']]"
		[Register (".ctor", "(Lcom/vk/api/sdk/okhttp/OkHttpExecutorConfig;)V", "")]
		public unsafe OkHttpExecutor (global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutorConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack for this call only. Its single JValue carries
			// config's Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (config);
			// A managed subclass is created from the Java type registered for GetType(), so that
			// Java calls to overridden methods reach the managed overrides. The exact base type
			// skips this and uses the cached constructor ID below.
			if (GetType () != typeof (OkHttpExecutor)) {
				// TransferLocalRef gives the new local reference to this object, which keeps its
				// own reference from then on and releases the local one.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/okhttp/OkHttpExecutorConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after the handle is set. It uses the same
				// signature and arguments that StartCreateInstance received.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/okhttp/OkHttpExecutorConfig;)V", __args);
				return;
			}

			// The constructor ID is looked up on first use. Later constructions of the base type
			// reuse it.
			if (id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpExecutorConfig_ == IntPtr.Zero)
				id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpExecutorConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/okhttp/OkHttpExecutorConfig;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpExecutorConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpExecutorConfig_, __args);
			// Keeps config's wrapper reachable until the Java constructor has finished, so its
			// handle stays valid while it sits in __args.
			GC.KeepAlive (config);
		}

		/// <summary>
		/// Each id_ field caches one Java method ID. Zero means the ID has not been looked up yet.
		/// </summary>
		static IntPtr id_getAccessToken;
		public unsafe string AccessToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getAccessToken' and count(parameter)=0]"
			[Register ("getAccessToken", "()Ljava/lang/String;", "")]
			get {
				if (id_getAccessToken == IntPtr.Zero)
					id_getAccessToken = JNIEnv.GetMethodID (class_ref, "getAccessToken", "()Ljava/lang/String;");
				// With TransferLocalRef, GetString converts the Java string and also releases the
				// local reference that CallObjectMethod returned. Each read crosses into Java, and
				// no value is stored on the C# side.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConfig;
		/// <summary>
		/// Protected, so it is meant for subclasses. It returns a managed wrapper for the Java
		/// object that getConfig yields, and that wrapper takes over the local reference.
		/// </summary>
		protected unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutorConfig Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getConfig' and count(parameter)=0]"
			[Register ("getConfig", "()Lcom/vk/api/sdk/okhttp/OkHttpExecutorConfig;", "")]
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Lcom/vk/api/sdk/okhttp/OkHttpExecutorConfig;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutorConfig> (JNIEnv.CallObjectMethod  (Handle, id_getConfig), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getContext;
		/// <summary>
		/// Same pattern as Config, but the returned Java object is wrapped as an Android Context.
		/// </summary>
		protected unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getHost;
		/// <summary>
		/// Like AccessToken, Host asks the Java object on every read, so it reflects any change
		/// made on the Java side.
		/// </summary>
		public unsafe string Host {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getHost' and count(parameter)=0]"
			[Register ("getHost", "()Ljava/lang/String;", "")]
			get {
				if (id_getHost == IntPtr.Zero)
					id_getHost = JNIEnv.GetMethodID (class_ref, "getHost", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHost), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getIgnoredAccessToken;
		/// <summary>
		/// Reads the Java getter each time. IgnoreAccessToken below passes a token to the Java
		/// object through ignoreAccessToken.
		/// </summary>
		public unsafe string IgnoredAccessToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getIgnoredAccessToken' and count(parameter)=0]"
			[Register ("getIgnoredAccessToken", "()Ljava/lang/String;", "")]
			get {
				if (id_getIgnoredAccessToken == IntPtr.Zero)
					id_getIgnoredAccessToken = JNIEnv.GetMethodID (class_ref, "getIgnoredAccessToken", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getIgnoredAccessToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSecret;
		/// <summary>
		/// Read-only here. The Java side receives its value through SetCredentials, and this getter
		/// reads it back through getSecret on each call.
		/// </summary>
		public unsafe string Secret {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getSecret' and count(parameter)=0]"
			[Register ("getSecret", "()Ljava/lang/String;", "")]
			get {
				if (id_getSecret == IntPtr.Zero)
					id_getSecret = JNIEnv.GetMethodID (class_ref, "getSecret", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSecret), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This method is not virtual and has no callback, so it always makes a direct call on the
		/// Java object.
		/// </summary>
		static IntPtr id_checkAccessTokenIsIgnored_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='checkAccessTokenIsIgnored' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkAccessTokenIsIgnored", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe void CheckAccessTokenIsIgnored (string method, string requestAccessToken)
		{
			if (id_checkAccessTokenIsIgnored_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_checkAccessTokenIsIgnored_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkAccessTokenIsIgnored", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings become new JNI local references. The finally block deletes them even if
			// the Java method throws, so repeated calls do not pile up local references.
			IntPtr native_method = JNIEnv.NewString (method);
			IntPtr native_requestAccessToken = JNIEnv.NewString (requestAccessToken);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_method);
				__args [1] = new JValue (native_requestAccessToken);
				JNIEnv.CallVoidMethod  (Handle, id_checkAccessTokenIsIgnored_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
				JNIEnv.DeleteLocalRef (native_requestAccessToken);
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed callback of checkNonSecretMethodCall. It is
		/// built on first request and reused afterwards.
		/// </summary>
		static Delegate cb_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute of CheckNonSecretMethodCall and is
		/// reached through that name rather than from C# code. It wraps n_CheckNonSecretMethodCall
		/// in a JNI-callable delegate for a managed subclass.
		/// </summary>
		static Delegate GetCheckNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler ()
		{
			if (cb_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == null)
				cb_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CheckNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_);
			return cb_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides checkNonSecretMethodCall.
		/// DoNotTransfer is used because both references belong to the Java caller. The virtual
		/// call then runs the most-derived managed override.
		/// </summary>
		static void n_CheckNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call)
		{
			global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			__this.CheckNonSecretMethodCall (call);
		}
#pragma warning restore 0169

		static IntPtr id_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='checkNonSecretMethodCall' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpMethodCall']]"
		[Register ("checkNonSecretMethodCall", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)V", "GetCheckNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler")]
		protected virtual unsafe void CheckNonSecretMethodCall (global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call)
		{
			// The cached ID serves only the virtual branch. The nonvirtual branch looks its ID up
			// on ThresholdClass on each call.
			if (id_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == IntPtr.Zero)
				id_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNIEnv.GetMethodID (class_ref, "checkNonSecretMethodCall", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (call);
			// For the exact base type, a normal virtual call is enough. For a managed subclass, a
			// virtual call would go to the Java override, which calls n_ and the managed override
			// again, and that would loop. CallNonvirtualVoidMethod on ThresholdClass runs the Java
			// base implementation instead.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_checkNonSecretMethodCall_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkNonSecretMethodCall", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)V"), __args);
			// Keeps call's wrapper alive until the JNI call that uses its handle has returned.
			GC.KeepAlive (call);
		}

		/// <summary>
		/// Holds the cached callback delegate for execute. It follows the same lazy pattern as the
		/// checkNonSecretMethodCall callback.
		/// </summary>
		static Delegate cb_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler ()
		{
			if (cb_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == null)
				cb_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_);
			return cb_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		}

		/// <summary>
		/// Java calls this for managed overrides of execute. The managed result goes back as a JNI
		/// handle, so Java gets the underlying Java MethodResponse object.
		/// </summary>
		static IntPtr n_Execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call)
		{
			global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands the Java caller a new local reference to the response's Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.Execute (call));
		}
#pragma warning restore 0169

		static IntPtr id_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpMethodCall']]"
		[Register ("execute", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Lcom/vk/api/sdk/okhttp/OkHttpExecutor$MethodResponse;", "GetExecute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler")]
		public virtual unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor.MethodResponse Execute (global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call)
		{
			// Method ID for the virtual path, looked up on first use.
			if (id_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Lcom/vk/api/sdk/okhttp/OkHttpExecutor$MethodResponse;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (call);
			global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor.MethodResponse __ret;
			// Uses the same dispatch choice as CheckNonSecretMethodCall. In both branches the
			// returned local reference is passed to a MethodResponse wrapper through
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor.MethodResponse> (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor.MethodResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "execute", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Lcom/vk/api/sdk/okhttp/OkHttpExecutor$MethodResponse;"), __args), JniHandleOwnership.TransferLocalRef);
			// call is kept alive until both the Java call and the wrapping of its result are
			// complete.
			GC.KeepAlive (call);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the two-argument execute overload. Unlike the single-argument Execute,
		/// this overload is neither virtual nor overridable from managed code.
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpPostCall'] and parameter[2][@type='com.vk.api.sdk.VKApiProgressListener']]"
		[Register ("execute", "(Lcom/vk/api/sdk/okhttp/OkHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;)Ljava/lang/String;", "")]
		public unsafe string Execute (global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall call, global::Com.VK.Api.Sdk.IVKApiProgressListener progressListener)
		{
			// Looks up the ID by the full signature. That signature tells it apart from the
			// single-argument execute, which shares the Java name.
			if (id_execute_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/okhttp/OkHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (call);
			// progressListener is typed as an interface, and the JValue takes the Java handle of
			// the object that implements it.
			__args [1] = new JValue (progressListener);
			// The Java string result is converted and its local reference released in one step.
			var __rsval = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_, __args), JniHandleOwnership.TransferLocalRef);
			// Both arguments stay reachable until the Java call and the conversion of its result
			// are done.
			GC.KeepAlive (call);
			GC.KeepAlive (progressListener);
			return __rsval;
		}

		/// <summary>
		/// Cached callback delegate for getActualAccessToken, built lazily like the other callback
		/// delegates.
		/// </summary>
		static Delegate cb_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
#pragma warning disable 0169
		static Delegate GetGetActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler ()
		{
			if (cb_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == null)
				cb_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_);
			return cb_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		}

		/// <summary>
		/// Java calls this for managed overrides of getActualAccessToken. The argument wrapper is
		/// made with DoNotTransfer because Java still owns native_call.
		/// </summary>
		static IntPtr n_GetActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call)
		{
			global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed override's string into a new Java local reference, which
			// becomes the Java return value.
			return JNIEnv.NewString (__this.GetActualAccessToken (call));
		}
#pragma warning restore 0169

		static IntPtr id_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getActualAccessToken' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpMethodCall']]"
		[Register ("getActualAccessToken", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Ljava/lang/String;", "GetGetActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler")]
		protected virtual unsafe string GetActualAccessToken (global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call)
		{
			// Cached ID for the virtual branch only. The nonvirtual branch looks up its ID on
			// ThresholdClass each time.
			if (id_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == IntPtr.Zero)
				id_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNIEnv.GetMethodID (class_ref, "getActualAccessToken", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (call);
			string __ret;
			// A virtual call is used for the exact base type, and a nonvirtual call on
			// ThresholdClass for managed subclasses, so a base call from an override does not loop
			// back into it.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getActualAccessToken_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActualAccessToken", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps call reachable until the Java call has used its handle.
			GC.KeepAlive (call);
			return __ret;
		}

		/// <summary>
		/// Cached callback delegate for getActualSecret, built on first request.
		/// </summary>
		static Delegate cb_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
#pragma warning disable 0169
		static Delegate GetGetActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler ()
		{
			if (cb_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == null)
				cb_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_);
			return cb_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		}

		/// <summary>
		/// Entry point from Java for managed overrides of getActualSecret. It follows the same
		/// steps as the getActualAccessToken callback.
		/// </summary>
		static IntPtr n_GetActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call)
		{
			global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			// The managed override's string is returned to Java as a fresh local reference.
			return JNIEnv.NewString (__this.GetActualSecret (call));
		}
#pragma warning restore 0169

		static IntPtr id_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='getActualSecret' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpMethodCall']]"
		[Register ("getActualSecret", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Ljava/lang/String;", "GetGetActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Handler")]
		protected virtual unsafe string GetActualSecret (global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call)
		{
			// Method ID for the virtual path, cached after the first lookup.
			if (id_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ == IntPtr.Zero)
				id_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_ = JNIEnv.GetMethodID (class_ref, "getActualSecret", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (call);
			string __ret;
			// Dispatches the same way as GetActualAccessToken, so a managed override calling this
			// base member reaches the Java implementation.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getActualSecret_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActualSecret", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// call stays alive until the Java call returns.
			GC.KeepAlive (call);
			return __ret;
		}

		static IntPtr id_ignoreAccessToken_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='ignoreAccessToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ignoreAccessToken", "(Ljava/lang/String;)V", "")]
		public unsafe void IgnoreAccessToken (string accessToken)
		{
			// This is a direct, non-virtual call, with no managed callback.
			if (id_ignoreAccessToken_Ljava_lang_String_ == IntPtr.Zero)
				id_ignoreAccessToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ignoreAccessToken", "(Ljava/lang/String;)V");
			// The token becomes a local reference, which the finally block frees even if the Java
			// call throws.
			IntPtr native_accessToken = JNIEnv.NewString (accessToken);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_accessToken);
				JNIEnv.CallVoidMethod  (Handle, id_ignoreAccessToken_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_accessToken);
			}
		}

		/// <summary>
		/// Cached ID for setCredentials. The two string parameters are told apart by position only,
		/// so their order in __args matters.
		/// </summary>
		static IntPtr id_setCredentials_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='setCredentials' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setCredentials", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetCredentials (string accessToken, string secret)
		{
			if (id_setCredentials_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setCredentials_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCredentials", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings become local references, and the finally block deletes both.
			IntPtr native_accessToken = JNIEnv.NewString (accessToken);
			IntPtr native_secret = JNIEnv.NewString (secret);
			try {
				JValue* __args = stackalloc JValue [2];
				// Order must match the Java signature: the access token goes first, the secret
				// second.
				__args [0] = new JValue (native_accessToken);
				__args [1] = new JValue (native_secret);
				JNIEnv.CallVoidMethod  (Handle, id_setCredentials_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_accessToken);
				JNIEnv.DeleteLocalRef (native_secret);
			}
		}

		/// <summary>
		/// Cached ID for validateQueryString. The method is protected and non-virtual, so
		/// subclasses can call it but not override it.
		/// </summary>
		static IntPtr id_validateQueryString_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor']/method[@name='validateQueryString' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpMethodCall'] and parameter[2][@type='java.lang.String']]"
		[Register ("validateQueryString", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;Ljava/lang/String;)Ljava/lang/String;", "")]
		protected unsafe string ValidateQueryString (global::Com.VK.Api.Sdk.Okhttp.OkHttpMethodCall call, string paramsString)
		{
			if (id_validateQueryString_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Ljava_lang_String_ == IntPtr.Zero)
				id_validateQueryString_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "validateQueryString", "(Lcom/vk/api/sdk/okhttp/OkHttpMethodCall;Ljava/lang/String;)Ljava/lang/String;");
			// Only paramsString needs a new local reference. call is passed through its existing
			// handle, so finally frees just that one reference.
			IntPtr native_paramsString = JNIEnv.NewString (paramsString);
			string __rsval;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (call);
				__args [1] = new JValue (native_paramsString);
				// The Java result is converted to a managed string, and its local reference is
				// released.
				__rsval = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_validateQueryString_Lcom_vk_api_sdk_okhttp_OkHttpMethodCall_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_paramsString);
			}
			// call is kept alive past the finally block, until the JNI call that used its handle
			// is fully done.
			GC.KeepAlive (call);
			return __rsval;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor$MethodResponse']"
		[global::Android.Runtime.Register ("com/vk/api/sdk/okhttp/OkHttpExecutor$MethodResponse", DoNotGenerateAcw=true)]
		public sealed class MethodResponse : global::Java.Lang.Object {
			/// <summary>
			/// Class cache for the nested Java class. The name uses the JNI "$" form for an inner
			/// class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/vk/api/sdk/okhttp/OkHttpExecutor$MethodResponse", ref java_class_handle);
				}
			}

			/// <summary>
			/// Overridden because MethodResponse maps to its own Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MethodResponse); }
			}

			/// <summary>
			/// The constructor is internal, so code outside this assembly cannot construct a
			/// MethodResponse. Instances come from wrapping Java objects, such as the result of
			/// Execute.
			/// </summary>
			internal MethodResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_getExecutorRequestAccessToken;
			/// <summary>
			/// Reads the Java getter on each access. Nothing is cached in the wrapper.
			/// </summary>
			public unsafe string ExecutorRequestAccessToken {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor$MethodResponse']/method[@name='getExecutorRequestAccessToken' and count(parameter)=0]"
				[Register ("getExecutorRequestAccessToken", "()Ljava/lang/String;", "")]
				get {
					if (id_getExecutorRequestAccessToken == IntPtr.Zero)
						id_getExecutorRequestAccessToken = JNIEnv.GetMethodID (class_ref, "getExecutorRequestAccessToken", "()Ljava/lang/String;");
					// The string is converted and the local reference released through
					// TransferLocalRef.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getExecutorRequestAccessToken), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getResponse;
			/// <summary>
			/// Like ExecutorRequestAccessToken, each read calls into Java.
			/// </summary>
			public unsafe string Response {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor$MethodResponse']/method[@name='getResponse' and count(parameter)=0]"
				[Register ("getResponse", "()Ljava/lang/String;", "")]
				get {
					if (id_getResponse == IntPtr.Zero)
						id_getResponse = JNIEnv.GetMethodID (class_ref, "getResponse", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponse), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached method ID for the Java method component1, looked up on first call.
			/// </summary>
			static IntPtr id_component1;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor$MethodResponse']/method[@name='component1' and count(parameter)=0]"
			[Register ("component1", "()Ljava/lang/String;", "")]
			public unsafe string Component1 ()
			{
				// Looked up on first use and then reused.
				if (id_component1 == IntPtr.Zero)
					id_component1 = JNIEnv.GetMethodID (class_ref, "component1", "()Ljava/lang/String;");
				// Returns the Java string that component1 yields, as a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_component1), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached method ID for component3, looked up lazily like the others.
			/// </summary>
			static IntPtr id_component3;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpExecutor$MethodResponse']/method[@name='component3' and count(parameter)=0]"
			[Register ("component3", "()Ljava/lang/String;", "")]
			public unsafe string Component3 ()
			{
				if (id_component3 == IntPtr.Zero)
					id_component3 = JNIEnv.GetMethodID (class_ref, "component3", "()Ljava/lang/String;");
				// Converts the Java string result and releases its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_component3), JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
