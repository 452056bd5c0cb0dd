/*
 * Exposes the Java com.vk.api.sdk.VKApiManager class to .NET code through JNI, so managed code can
 * create a manager, read its config, executor and rate-limit backoff, set credentials, and run API
 * calls. Each member looks up its Java method ID once and caches it in a static field. It then
 * packs arguments into a stack-allocated JNI argument array, calls into Java, and wraps the
 * returned local reference as a managed peer. Virtual members also have static n_ callbacks, so
 * that Java-side calls reach managed overrides; when the instance is a managed subclass, the
 * wrappers call the Java base implementation nonvirtually. The InvalidCredentials and
 * UserDeactivated events share one listener object, installed through the
 * IllegalCredentialsListener property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VK.Api.Sdk
{
	/// <summary>
	/// Ties this managed type to the Java class name so the runtime can map Java instances of
	/// com/vk/api/sdk/VKApiManager back to it; DoNotGenerateAcw means no new Java class is emitted
	/// for this type itself.
	/// </summary>
	[Register ("com/vk/api/sdk/VKApiManager", DoNotGenerateAcw=true)]
	public class VKApiManager : Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI class handle shared by all instances; it starts at IntPtr.Zero and is filled
		/// by the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first use and returns the cached handle afterwards, because
		/// FindClass writes into java_class_handle through the ref argument.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/VKApiManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the runtime which Java class marks the boundary between the Java base and managed
		/// subclasses; the virtual wrappers below pass it to nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every virtual wrapper: an exact match means a plain
		/// VKApiManager, and anything else means a managed subclass that may override the Java
		/// method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKApiManager); }
		}

		/// <summary>
		/// Used by the runtime when it wraps an existing Java object; transfer says whether this
		/// peer takes ownership of the given JNI reference.
		/// </summary>
		protected VKApiManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java constructor taking a VKApiConfig, looked up once on the first
		/// direct construction.
		/// </summary>
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKApiConfig_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/constructor[@name='VKApiManager' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKApiConfig']]"
		[Register (".ctor", "(Lcom/vk/api/sdk/VKApiConfig;)V", "")]
		public unsafe VKApiManager (Com.VK.Api.Sdk.VKApiConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this peer is being
			// attached to it, so creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// One slot for the single config argument; stackalloc keeps it on the stack for the
			// length of the JNI call, so nothing needs freeing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null config is passed to Java as a null reference (IntPtr.Zero); otherwise its JNI
			// handle is used.
			__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			// A managed subclass needs a Java object of its own matching Java class, so creation
			// is routed by the runtime type instead of the fixed VKApiManager class.
			if (((object) this).GetType () != typeof (VKApiManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (((object) this).GetType (), "(Lcom/vk/api/sdk/VKApiConfig;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object just allocated; StartCreateInstance and
				// FinishCreateInstance must be called in this order, with the same signature and
				// arguments.
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lcom/vk/api/sdk/VKApiConfig;)V", __args);
				return;
			}

			// The constructor ID is resolved only on the plain-type path; the subclass path above
			// finds its constructor from the signature string.
			if (id_ctor_Lcom_vk_api_sdk_VKApiConfig_ == IntPtr.Zero)
				id_ctor_Lcom_vk_api_sdk_VKApiConfig_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKApiConfig;)V");
			// TransferLocalRef hands the new object's local reference to this peer, which then
			// owns it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKApiConfig_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction of a plain VKApiManager with the cached constructor ID and
			// the same argument array.
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKApiConfig_, __args);
			// Keeps config reachable until after the Java constructor has returned, so its handle
			// in __args stays valid during the call.
			global::System.GC.KeepAlive (config);
		}

		/// <summary>
		/// Cached ID for getConfig; the property has no override path, so Java dispatch always
		/// decides which getConfig runs.
		/// </summary>
		static IntPtr id_getConfig;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='getConfig' and count(parameter)=0]"
		public Com.VK.Api.Sdk.VKApiConfig Config {
			// No connector name is given, so a managed subclass cannot override getConfig as seen
			// from Java.
			[Register ("getConfig", "()Lcom/vk/api/sdk/VKApiConfig;", "")]
			get {
				// First read resolves the method ID and later reads reuse it.
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Lcom/vk/api/sdk/VKApiConfig;");

				// GetObject takes over the returned local reference and gives back the managed
				// peer for that Java object; a Java null comes back as a null peer.
				return global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiConfig> (JNIEnv.CallObjectMethod (Handle, id_getConfig), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate that Java uses to call the managed Executor getter; it is created lazily
		/// by GetGetExecutorHandler.
		/// </summary>
		static Delegate cb_getExecutor;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of the Executor getter; the runtime calls it
		/// when registering natives so Java getExecutor calls can reach managed overrides.
		/// </summary>
		static Delegate GetGetExecutorHandler ()
		{
			// Builds the wrapper delegate once; JNINativeWrapper.CreateDelegate wraps
			// n_GetExecutor so managed exceptions are handled at the JNI boundary.
			if (cb_getExecutor == null)
				cb_getExecutor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExecutor);
			return cb_getExecutor;
		}

		/// <summary>
		/// Entry point for Java calls to getExecutor on an object with a managed peer; it finds the
		/// peer for native__this and returns its Executor as a new local reference.
		/// </summary>
		static IntPtr n_GetExecutor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the calling Java frame; the peer
			// must not delete it.
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result back to a JNI local reference for Java, which then owns
			// it.
			return JNIEnv.ToLocalJniHandle (__this.Executor);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getExecutor, used only when the instance is exactly VKApiManager.
		/// </summary>
		static IntPtr id_getExecutor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='getExecutor' and count(parameter)=0]"
		public virtual global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor Executor {
			// The third argument links this virtual getter to GetGetExecutorHandler, which makes
			// it overridable from Java.
			[Register ("getExecutor", "()Lcom/vk/api/sdk/okhttp/OkHttpExecutor;", "GetGetExecutorHandler")]
			get {
				// Resolved lazily, like every other method ID here.
				if (id_getExecutor == IntPtr.Zero)
					id_getExecutor = JNIEnv.GetMethodID (class_ref, "getExecutor", "()Lcom/vk/api/sdk/okhttp/OkHttpExecutor;");

				// Exact type: a normal virtual Java call. Subclass: a nonvirtual call to the Java
				// base implementation, since a virtual call would route back through n_GetExecutor
				// into the managed override and recurse. The base method ID on that path is looked
				// up again on every call, not cached.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor> (JNIEnv.CallObjectMethod (Handle, id_getExecutor), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpExecutor> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExecutor", "()Lcom/vk/api/sdk/okhttp/OkHttpExecutor;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for the Java listener getter.
		/// </summary>
		static IntPtr id_getIllegalCredentialsListener;
		/// <summary>
		/// Cached ID for the Java listener setter; it is separate from the getter's ID because each
		/// JNI method has its own ID.
		/// </summary>
		static IntPtr id_setIllegalCredentialsListener_Lcom_vk_api_sdk_VKApiIllegalCredentialsListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='getIllegalCredentialsListener' and count(parameter)=0]"
		public unsafe global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListener IllegalCredentialsListener {
			// Reads back whichever listener Java currently holds, including one installed by the
			// events below.
			[Register ("getIllegalCredentialsListener", "()Lcom/vk/api/sdk/VKApiIllegalCredentialsListener;", "")]
			get {
				if (id_getIllegalCredentialsListener == IntPtr.Zero)
					id_getIllegalCredentialsListener = JNIEnv.GetMethodID (class_ref, "getIllegalCredentialsListener", "()Lcom/vk/api/sdk/VKApiIllegalCredentialsListener;");
				// Wraps the returned Java listener as the managed interface; a Java null returns
				// null.
				return global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.IVKApiIllegalCredentialsListener> (JNIEnv.CallObjectMethod (Handle, id_getIllegalCredentialsListener), JniHandleOwnership.TransferLocalRef);
			}
			// Assigning replaces the single listener slot on the Java side, including any
			// implementor installed by the InvalidCredentials or UserDeactivated events.
			[Register ("setIllegalCredentialsListener", "(Lcom/vk/api/sdk/VKApiIllegalCredentialsListener;)V", "")]
			set {
				if (id_setIllegalCredentialsListener_Lcom_vk_api_sdk_VKApiIllegalCredentialsListener_ == IntPtr.Zero)
					id_setIllegalCredentialsListener_Lcom_vk_api_sdk_VKApiIllegalCredentialsListener_ = JNIEnv.GetMethodID (class_ref, "setIllegalCredentialsListener", "(Lcom/vk/api/sdk/VKApiIllegalCredentialsListener;)V");
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Setting null passes IntPtr.Zero, which clears the Java listener.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setIllegalCredentialsListener_Lcom_vk_api_sdk_VKApiIllegalCredentialsListener_, __args);
				// Keeps value reachable until after the Java setter has returned.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Adding a handler creates or reuses one shared listener implementor, installs it through
		/// IllegalCredentialsListener, and attaches the handler to its OnInvalidCredentialsHandler
		/// delegate.
		/// </summary>
		public event EventHandler<InvalidCredentialsEventArgs> InvalidCredentials {
			add {
				// EventHelper checks weak_implementor___SetIllegalCredentialsListener for a live
				// implementor; if there is none, it calls the factory and assigns the result to
				// the property before adding the handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListener, global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor> (
						ref weak_implementor___SetIllegalCredentialsListener,
						__CreateIVKApiIllegalCredentialsListenerImplementor,
						__v => IllegalCredentialsListener = __v,
						__h => __h.OnInvalidCredentialsHandler += value);
			}
			// Removing a handler detaches it from the shared implementor; once the implementor has
			// no handlers left for either event, the Java listener is set to null.
			remove {
				// __IsEmpty is the test for "no handlers left"; because both events share the
				// implementor, removing the last InvalidCredentials handler keeps the listener
				// installed while UserDeactivated handlers remain.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListener, global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor> (
					ref weak_implementor___SetIllegalCredentialsListener, 
					global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor.__IsEmpty,
					__v => IllegalCredentialsListener = null,
					__h => __h.OnInvalidCredentialsHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same implementor and weak reference as InvalidCredentials, wiring handlers to
		/// OnUserDeactivatedHandler instead.
		/// </summary>
		public event EventHandler<UserDeactivatedEventArgs> UserDeactivated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListener, global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor> (
						ref weak_implementor___SetIllegalCredentialsListener,
						__CreateIVKApiIllegalCredentialsListenerImplementor,
						__v => IllegalCredentialsListener = __v,
						__h => __h.OnUserDeactivatedHandler += value);
			}
			// Same removal rule as InvalidCredentials: the Java listener is cleared only when the
			// shared implementor reports it is empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListener, global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor> (
					ref weak_implementor___SetIllegalCredentialsListener, 
					global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor.__IsEmpty,
					__v => IllegalCredentialsListener = null,
					__h => __h.OnUserDeactivatedHandler -= value);
			}
		}

		/// <summary>
		/// Weak reference to the listener implementor shared by both events; it is per instance and
		/// starts null, so the first handler added creates the implementor.
		/// </summary>
		WeakReference weak_implementor___SetIllegalCredentialsListener;

		/// <summary>
		/// Factory given to EventHelper; the implementor receives this manager as its sender.
		/// </summary>
		global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor __CreateIVKApiIllegalCredentialsListenerImplementor ()
		{
			return new global::Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerImplementor (this);
		}

		/// <summary>
		/// Cached ID for the protected getRateLimitBackoff getter.
		/// </summary>
		static IntPtr id_getRateLimitBackoff;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='getRateLimitBackoff' and count(parameter)=0]"
		protected global::Com.VK.Api.Sdk.Utils.RateLimitTokenBackoff RateLimitBackoff {
			// No connector, so the Java getter cannot be overridden from managed code.
			[Register ("getRateLimitBackoff", "()Lcom/vk/api/sdk/utils/RateLimitTokenBackoff;", "")]
			get {
				if (id_getRateLimitBackoff == IntPtr.Zero)
					id_getRateLimitBackoff = JNIEnv.GetMethodID (class_ref, "getRateLimitBackoff", "()Lcom/vk/api/sdk/utils/RateLimitTokenBackoff;");
				// Wraps the Java backoff object returned by the getter as its managed peer.
				return global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Utils.RateLimitTokenBackoff> (JNIEnv.CallObjectMethod (Handle, id_getRateLimitBackoff), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of createMethodChainCall.
		/// </summary>
		static Delegate cb_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in CreateMethodChainCall's Register attribute; it returns the cached
		/// delegate, creating it on first request.
		/// </summary>
		static Delegate GetCreateMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_Handler ()
		{
			if (cb_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ == null)
				cb_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_);
			return cb_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_;
		}

		/// <summary>
		/// Java entry for createMethodChainCall: it wraps the receiver and both arguments without
		/// taking ownership, calls the managed virtual, and returns the result as a local
		/// reference.
		/// </summary>
		static IntPtr n_CreateMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_parser)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKMethodCall call = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.IVKApiResponseParser parser = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.IVKApiResponseParser> (native_parser, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of CreateMethodChainCall runs when Java
			// calls this method on a subclass instance.
			return JNIEnv.ToLocalJniHandle (__this.CreateMethodChainCall (call, parser));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for createMethodChainCall(VKMethodCall, VKApiResponseParser).
		/// </summary>
		static IntPtr id_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='createMethodChainCall' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.VKMethodCall'] and parameter[2][@type='com.vk.api.sdk.VKApiResponseParser']]"
		[Register ("createMethodChainCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/VKApiResponseParser;)Lcom/vk/api/sdk/chain/ChainCall;", "GetCreateMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_Handler")]
		[JavaTypeParameters (new string [] {"T"})]
		protected virtual unsafe global::Com.VK.Api.Sdk.Chain.ChainCall CreateMethodChainCall (global::Com.VK.Api.Sdk.VKMethodCall call, global::Com.VK.Api.Sdk.IVKApiResponseParser parser)
		{
			// The ID is resolved once; only the exact-type path below reuses it.
			if (id_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ == IntPtr.Zero)
				id_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ = JNIEnv.GetMethodID (class_ref, "createMethodChainCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/VKApiResponseParser;)Lcom/vk/api/sdk/chain/ChainCall;");
			// Two argument slots, in the order of the Java signature: call first, parser second.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((parser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parser).Handle);
			global::Com.VK.Api.Sdk.Chain.ChainCall __ret;
			// Same split as the Executor getter: a plain instance uses virtual Java dispatch, and
			// a subclass calls the Java base nonvirtually so it does not recurse into its own
			// override.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallObjectMethod  (Handle, id_createMethodChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMethodChainCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/VKApiResponseParser;)Lcom/vk/api/sdk/chain/ChainCall;"), __args), JniHandleOwnership.TransferLocalRef);
			// Both arguments stay reachable until the Java call has returned.
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (parser);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of createPostMethodChainCall.
		/// </summary>
		static Delegate cb_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_;
#pragma warning disable 0169
		static Delegate GetCreatePostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_Handler ()
		{
			if (cb_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ == null)
				cb_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreatePostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_);
			return cb_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_;
		}

		/// <summary>
		/// Java entry for createPostMethodChainCall; it wraps the post call, progress listener and
		/// parser, then calls the managed virtual.
		/// </summary>
		static IntPtr n_CreatePostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_progress, IntPtr native_parser)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKHttpPostCall call = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKHttpPostCall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.IVKApiProgressListener progress = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.IVKApiProgressListener> (native_progress, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.IVKApiResponseParser parser = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.IVKApiResponseParser> (native_parser, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreatePostMethodChainCall (call, progress, parser));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for createPostMethodChainCall with three arguments, returning an
		/// HttpPostChainCall.
		/// </summary>
		static IntPtr id_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='createPostMethodChainCall' and count(parameter)=3 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall'] and parameter[2][@type='com.vk.api.sdk.VKApiProgressListener'] and parameter[3][@type='com.vk.api.sdk.VKApiResponseParser']]"
		[Register ("createPostMethodChainCall", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;Lcom/vk/api/sdk/VKApiResponseParser;)Lcom/vk/api/sdk/chain/HttpPostChainCall;", "GetCreatePostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_Handler")]
		[JavaTypeParameters (new string [] {"T"})]
		protected virtual unsafe global::Com.VK.Api.Sdk.Chain.HttpPostChainCall CreatePostMethodChainCall (global::Com.VK.Api.Sdk.VKHttpPostCall call, global::Com.VK.Api.Sdk.IVKApiProgressListener progress, global::Com.VK.Api.Sdk.IVKApiResponseParser parser)
		{
			// Resolved once on first use.
			if (id_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ == IntPtr.Zero)
				id_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ = JNIEnv.GetMethodID (class_ref, "createPostMethodChainCall", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;Lcom/vk/api/sdk/VKApiResponseParser;)Lcom/vk/api/sdk/chain/HttpPostChainCall;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((progress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) progress).Handle);
			__args [2] = new JniArgumentValue ((parser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parser).Handle);
			global::Com.VK.Api.Sdk.Chain.HttpPostChainCall __ret;
			// A plain instance dispatches virtually; a subclass calls the Java base nonvirtually,
			// so a managed override can call base without recursing.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.HttpPostChainCall> (JNIEnv.CallObjectMethod  (Handle, id_createPostMethodChainCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.HttpPostChainCall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createPostMethodChainCall", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;Lcom/vk/api/sdk/VKApiResponseParser;)Lcom/vk/api/sdk/chain/HttpPostChainCall;"), __args), JniHandleOwnership.TransferLocalRef);
			// All three arguments are kept alive until after the call, since only their handles
			// were passed.
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (progress);
			global::System.GC.KeepAlive (parser);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of createTooManyRequestRetryChainCall.
		/// </summary>
		static Delegate cb_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_;
#pragma warning disable 0169
		static Delegate GetCreateTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_Handler ()
		{
			if (cb_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ == null)
				cb_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_);
			return cb_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_;
		}

		/// <summary>
		/// Java entry for createTooManyRequestRetryChainCall; it wraps the method call and the
		/// inner chain call, then calls the managed virtual.
		/// </summary>
		static IntPtr n_CreateTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_chainCall)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKMethodCall call = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Chain.ChainCall chainCall = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (native_chainCall, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTooManyRequestRetryChainCall (call, chainCall));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for createTooManyRequestRetryChainCall(VKMethodCall, ChainCall).
		/// </summary>
		static IntPtr id_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='createTooManyRequestRetryChainCall' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.VKMethodCall'] and parameter[2][@type='com.vk.api.sdk.chain.ChainCall']]"
		[Register ("createTooManyRequestRetryChainCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/TooManyRequestRetryChainCall;", "GetCreateTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_Handler")]
		[JavaTypeParameters (new string[]{ "T" })]
		protected virtual unsafe global::Com.VK.Api.Sdk.Chain.TooManyRequestRetryChainCall CreateTooManyRequestRetryChainCall (global::Com.VK.Api.Sdk.VKMethodCall call, global::Com.VK.Api.Sdk.Chain.ChainCall chainCall)
		{
			// Resolved once on first use.
			if (id_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
				id_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "createTooManyRequestRetryChainCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/TooManyRequestRetryChainCall;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((chainCall == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chainCall).Handle);
			global::Com.VK.Api.Sdk.Chain.TooManyRequestRetryChainCall __ret;
			// Chooses virtual or nonvirtual Java dispatch by exact runtime type, as in the other
			// overridable members.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.TooManyRequestRetryChainCall> (JNIEnv.CallObjectMethod  (Handle, id_createTooManyRequestRetryChainCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.TooManyRequestRetryChainCall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTooManyRequestRetryChainCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/TooManyRequestRetryChainCall;"), __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (chainCall);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of createValidationHandlerChainCall;
		/// its marshal type includes an int parameter.
		/// </summary>
		static Delegate cb_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_;
#pragma warning disable 0169
		static Delegate GetCreateValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_Handler ()
		{
			if (cb_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_ == null)
				cb_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_CreateValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_);
			return cb_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_;
		}

		/// <summary>
		/// Java entry for createValidationHandlerChainCall; retryCount arrives as a plain int, and
		/// only chainCall needs wrapping.
		/// </summary>
		static IntPtr n_CreateValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_ (IntPtr jnienv, IntPtr native__this, int retryCount, IntPtr native_chainCall)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Chain.ChainCall chainCall = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (native_chainCall, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateValidationHandlerChainCall (retryCount, chainCall));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for createValidationHandlerChainCall(int, ChainCall).
		/// </summary>
		static IntPtr id_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='createValidationHandlerChainCall' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.vk.api.sdk.chain.ChainCall']]"
		[Register ("createValidationHandlerChainCall", "(ILcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ValidationHandlerChainCall;", "GetCreateValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_Handler")]
		[JavaTypeParameters (new string[]{ "T" })]
		protected virtual unsafe global::Com.VK.Api.Sdk.Chain.ValidationHandlerChainCall CreateValidationHandlerChainCall (int retryCount, global::Com.VK.Api.Sdk.Chain.ChainCall chainCall)
		{
			// Resolved once on first use.
			if (id_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
				id_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "createValidationHandlerChainCall", "(ILcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ValidationHandlerChainCall;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The int is passed by value in the JNI slot, so unlike reference arguments it needs
			// no handle and no KeepAlive.
			__args [0] = new JniArgumentValue (retryCount);
			__args [1] = new JniArgumentValue ((chainCall == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chainCall).Handle);
			global::Com.VK.Api.Sdk.Chain.ValidationHandlerChainCall __ret;
			// Plain instance: virtual call. Subclass: nonvirtual call to the Java base, so a
			// managed override does not call itself through Java.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ValidationHandlerChainCall> (JNIEnv.CallObjectMethod  (Handle, id_createValidationHandlerChainCall_ILcom_vk_api_sdk_chain_ChainCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ValidationHandlerChainCall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createValidationHandlerChainCall", "(ILcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ValidationHandlerChainCall;"), __args), JniHandleOwnership.TransferLocalRef);
			// Only chainCall is kept alive, since retryCount is a value.
			global::System.GC.KeepAlive (chainCall);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of execute(ApiCommand).
		/// </summary>
		static Delegate cb_execute_Lcom_vk_api_sdk_internal_ApiCommand_;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_vk_api_sdk_internal_ApiCommand_Handler ()
		{
			if (cb_execute_Lcom_vk_api_sdk_internal_ApiCommand_ == null)
				cb_execute_Lcom_vk_api_sdk_internal_ApiCommand_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Execute_Lcom_vk_api_sdk_internal_ApiCommand_);
			return cb_execute_Lcom_vk_api_sdk_internal_ApiCommand_;
		}

		/// <summary>
		/// Java entry for execute(ApiCommand), which is the only execute overload that can be
		/// overridden from managed code.
		/// </summary>
		static IntPtr n_Execute_Lcom_vk_api_sdk_internal_ApiCommand_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cmd)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Internal.ApiCommand cmd = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Internal.ApiCommand> (native_cmd, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Execute (cmd));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for execute(ApiCommand); the other execute overloads each have their own ID
		/// because their signatures differ.
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_internal_ApiCommand_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.internal.ApiCommand']]"
		[Register ("execute", "(Lcom/vk/api/sdk/internal/ApiCommand;)Ljava/lang/Object;", "GetExecute_Lcom_vk_api_sdk_internal_ApiCommand_Handler")]
		[JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe global::Java.Lang.Object Execute (global::Com.VK.Api.Sdk.Internal.ApiCommand cmd)
		{
			// Resolved once on first use.
			if (id_execute_Lcom_vk_api_sdk_internal_ApiCommand_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_internal_ApiCommand_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/internal/ApiCommand;)Ljava/lang/Object;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cmd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cmd).Handle);
			global::Java.Lang.Object __ret;
			// Plain instance: virtual call. Subclass: nonvirtual call to the Java base. The result
			// is always returned as a Java.Lang.Object, so callers must cast to the expected type.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_internal_ApiCommand_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "execute", "(Lcom/vk/api/sdk/internal/ApiCommand;)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps cmd reachable until Java has returned.
			global::System.GC.KeepAlive (cmd);
			return __ret;
		}

		/// <summary>
		/// Cached ID for execute(VKHttpPostCall).
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_VKHttpPostCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall']]"
		[Register ("execute", "(Lcom/vk/api/sdk/VKHttpPostCall;)Ljava/lang/Object;", "")]
		[JavaTypeParameters (new string [] {"T"})]
		public unsafe global::Java.Lang.Object Execute (global::Com.VK.Api.Sdk.VKHttpPostCall call)
		{
			// This overload is not virtual here and has no connector, so it always uses a plain
			// virtual Java call.
			if (id_execute_Lcom_vk_api_sdk_VKHttpPostCall_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_VKHttpPostCall_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/VKHttpPostCall;)Ljava/lang/Object;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			// The Java result comes back as a Java.Lang.Object peer; a Java null becomes null.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_VKHttpPostCall_, __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (call);
			return __ret;
		}

		/// <summary>
		/// Cached ID for execute(VKHttpPostCall, VKApiProgressListener).
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall'] and parameter[2][@type='com.vk.api.sdk.VKApiProgressListener']]"
		[Register ("execute", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;)Ljava/lang/Object;", "")]
		[JavaTypeParameters (new string [] {"T"})]
		public unsafe global::Java.Lang.Object Execute (global::Com.VK.Api.Sdk.VKHttpPostCall call, global::Com.VK.Api.Sdk.IVKApiProgressListener progress)
		{
			// Resolved once on first use.
			if (id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;)Ljava/lang/Object;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((progress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) progress).Handle);
			// A direct virtual Java call; there is no subclass branch because this overload cannot
			// be overridden from managed code.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_, __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (progress);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the three-argument execute taking a post call, a progress listener and a
		/// parser.
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='execute' and count(parameter)=3 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall'] and parameter[2][@type='com.vk.api.sdk.VKApiProgressListener'] and parameter[3][@type='com.vk.api.sdk.VKApiResponseParser']]"
		[Register ("execute", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;Lcom/vk/api/sdk/VKApiResponseParser;)Ljava/lang/Object;", "")]
		[JavaTypeParameters (new string [] {"T"})]
		public unsafe global::Java.Lang.Object Execute (global::Com.VK.Api.Sdk.VKHttpPostCall call, global::Com.VK.Api.Sdk.IVKApiProgressListener progress, global::Com.VK.Api.Sdk.IVKApiResponseParser parser)
		{
			// Resolved once on first use.
			if (id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/VKApiProgressListener;Lcom/vk/api/sdk/VKApiResponseParser;)Ljava/lang/Object;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((progress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) progress).Handle);
			__args [2] = new JniArgumentValue ((parser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parser).Handle);
			// A null progress or parser is passed to Java as a null reference.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_VKApiProgressListener_Lcom_vk_api_sdk_VKApiResponseParser_, __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (progress);
			global::System.GC.KeepAlive (parser);
			return __ret;
		}

		/// <summary>
		/// Cached ID for execute(VKMethodCall), whose Java signature returns void.
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_VKMethodCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKMethodCall']]"
		[Register ("execute", "(Lcom/vk/api/sdk/VKMethodCall;)V", "")]
		public unsafe void Execute (global::Com.VK.Api.Sdk.VKMethodCall call)
		{
			// Resolved once on first use.
			if (id_execute_Lcom_vk_api_sdk_VKMethodCall_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_VKMethodCall_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/VKMethodCall;)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			// CallVoidMethod because the signature ends in V; no result is returned to the caller.
			JNIEnv.CallVoidMethod (Handle, id_execute_Lcom_vk_api_sdk_VKMethodCall_, __args);
			global::System.GC.KeepAlive (call);
		}

		/// <summary>
		/// Cached ID for execute(VKMethodCall, VKApiResponseParser).
		/// </summary>
		static IntPtr id_execute_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.VKMethodCall'] and parameter[2][@type='com.vk.api.sdk.VKApiResponseParser']]"
		[Register ("execute", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/VKApiResponseParser;)Ljava/lang/Object;", "")]
		[JavaTypeParameters (new string [] {"T"})]
		public unsafe global::Java.Lang.Object Execute (global::Com.VK.Api.Sdk.VKMethodCall call, global::Com.VK.Api.Sdk.IVKApiResponseParser parser)
		{
			// Resolved once on first use.
			if (id_execute_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ == IntPtr.Zero)
				id_execute_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_ = JNIEnv.GetMethodID (class_ref, "execute", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/VKApiResponseParser;)Ljava/lang/Object;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((parser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parser).Handle);
			// A direct virtual Java call; the parsed result comes back untyped as
			// Java.Lang.Object.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_execute_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_VKApiResponseParser_, __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (parser);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of executeWithExceptionAdjust.
		/// </summary>
		static Delegate cb_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_;
#pragma warning disable 0169
		static Delegate GetExecuteWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_Handler ()
		{
			if (cb_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_ == null)
				cb_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExecuteWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_);
			return cb_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_;
		}

		/// <summary>
		/// Java entry for executeWithExceptionAdjust; it wraps the chain call and returns the
		/// managed override's result as a local reference.
		/// </summary>
		static IntPtr n_ExecuteWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cc)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Chain.ChainCall cc = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (native_cc, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExecuteWithExceptionAdjust (cc));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for executeWithExceptionAdjust(ChainCall).
		/// </summary>
		static IntPtr id_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='executeWithExceptionAdjust' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.chain.ChainCall']]"
		[Register ("executeWithExceptionAdjust", "(Lcom/vk/api/sdk/chain/ChainCall;)Ljava/lang/Object;", "GetExecuteWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_Handler")]
		[JavaTypeParameters (new string []{ "T" })]
		protected virtual unsafe global::Java.Lang.Object ExecuteWithExceptionAdjust (global::Com.VK.Api.Sdk.Chain.ChainCall cc)
		{
			// Resolved once on first use.
			if (id_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
				id_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "executeWithExceptionAdjust", "(Lcom/vk/api/sdk/chain/ChainCall;)Ljava/lang/Object;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cc).Handle);
			global::Java.Lang.Object __ret;
			// Plain instance: virtual call. Subclass: nonvirtual call to the Java base, avoiding
			// recursion into the managed override.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_executeWithExceptionAdjust_Lcom_vk_api_sdk_chain_ChainCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executeWithExceptionAdjust", "(Lcom/vk/api/sdk/chain/ChainCall;)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (cc);
			return __ret;
		}

		/// <summary>
		/// Cached ID for ignoreAccessToken(String).
		/// </summary>
		static IntPtr id_ignoreAccessToken_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='ignoreAccessToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ignoreAccessToken", "(Ljava/lang/String;)V", "")]
		public unsafe void IgnoreAccessToken (string accessToken)
		{
			// Resolved once on first use.
			if (id_ignoreAccessToken_Ljava_lang_String_ == IntPtr.Zero)
				id_ignoreAccessToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ignoreAccessToken", "(Ljava/lang/String;)V");
			// Makes a Java string from the managed one; the resulting local reference is owned
			// here and released in the finally block.
			IntPtr native_accessToken = JNIEnv.NewString (accessToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_accessToken);
				JNIEnv.CallVoidMethod (Handle, id_ignoreAccessToken_Ljava_lang_String_, __args);
			} finally {
				// Deletes the local string reference even if the Java call throws, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_accessToken);
			}
		}

		/// <summary>
		/// Cached ID for setCredentials(String, String).
		/// </summary>
		static IntPtr id_setCredentials_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='setCredentials' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setCredentials", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetCredentials (string accessToken, string secret)
		{
			if (id_setCredentials_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setCredentials_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCredentials", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings are turned into Java local references before the call, in parameter
			// order.
			IntPtr native_accessToken = JNIEnv.NewString (accessToken);
			IntPtr native_secret = JNIEnv.NewString (secret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_accessToken);
				__args [1] = new JniArgumentValue (native_secret);
				JNIEnv.CallVoidMethod (Handle, id_setCredentials_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// Both local string references are released whatever the outcome of the Java call.
				JNIEnv.DeleteLocalRef (native_accessToken);
				JNIEnv.DeleteLocalRef (native_secret);
			}
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of wrapCall with a VKHttpPostCall.
		/// </summary>
		static Delegate cb_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_;
#pragma warning disable 0169
		static Delegate GetWrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_Handler ()
		{
			if (cb_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_ == null)
				cb_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_);
			return cb_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_;
		}

		/// <summary>
		/// Java entry for wrapCall(VKHttpPostCall, ChainCall); overload resolution on the managed
		/// call selects the post-call WrapCall.
		/// </summary>
		static IntPtr n_WrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_chainCall)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKHttpPostCall call = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKHttpPostCall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Chain.ChainCall chainCall = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (native_chainCall, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WrapCall (call, chainCall));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the wrapCall overload taking a VKHttpPostCall; the VKMethodCall overload
		/// has its own ID.
		/// </summary>
		static IntPtr id_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='wrapCall' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall'] and parameter[2][@type='com.vk.api.sdk.chain.ChainCall']]"
		[Register ("wrapCall", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ChainCall;", "GetWrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_Handler")]
		[JavaTypeParameters (new string []{ "T" })]
		protected virtual unsafe global::Com.VK.Api.Sdk.Chain.ChainCall WrapCall (global::Com.VK.Api.Sdk.VKHttpPostCall call, global::Com.VK.Api.Sdk.Chain.ChainCall chainCall)
		{
			// Resolved once on first use.
			if (id_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
				id_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "wrapCall", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ChainCall;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((chainCall == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chainCall).Handle);
			global::Com.VK.Api.Sdk.Chain.ChainCall __ret;
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallObjectMethod  (Handle, id_wrapCall_Lcom_vk_api_sdk_VKHttpPostCall_Lcom_vk_api_sdk_chain_ChainCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "wrapCall", "(Lcom/vk/api/sdk/VKHttpPostCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ChainCall;"), __args), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (chainCall);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for Java-to-managed calls of wrapCall with a VKMethodCall.
		/// </summary>
		static Delegate cb_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_;
#pragma warning disable 0169
		static Delegate GetWrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_Handler ()
		{
			if (cb_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ == null)
				cb_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_);
			return cb_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_;
		}

		/// <summary>
		/// Java entry for wrapCall(VKMethodCall, ChainCall); it wraps both arguments and calls the
		/// matching managed overload.
		/// </summary>
		static IntPtr n_WrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_chainCall)
		{
			global::Com.VK.Api.Sdk.VKApiManager __this = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKApiManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKMethodCall call = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.VKMethodCall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Chain.ChainCall chainCall = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (native_chainCall, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WrapCall (call, chainCall));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the wrapCall overload taking a VKMethodCall.
		/// </summary>
		static IntPtr id_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKApiManager']/method[@name='wrapCall' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.VKMethodCall'] and parameter[2][@type='com.vk.api.sdk.chain.ChainCall']]"
		[Register ("wrapCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ChainCall;", "GetWrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_Handler")]
		[JavaTypeParameters (new string [] {"T"})]
		protected virtual unsafe global::Com.VK.Api.Sdk.Chain.ChainCall WrapCall (global::Com.VK.Api.Sdk.VKMethodCall call, global::Com.VK.Api.Sdk.Chain.ChainCall chainCall)
		{
			// Resolved once on first use.
			if (id_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
				id_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "wrapCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ChainCall;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((chainCall == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chainCall).Handle);
			global::Com.VK.Api.Sdk.Chain.ChainCall __ret;
			// Plain instance: virtual call. Subclass: nonvirtual call to the Java base, so an
			// override that calls base.WrapCall does not loop back through Java.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallObjectMethod  (Handle, id_wrapCall_Lcom_vk_api_sdk_VKMethodCall_Lcom_vk_api_sdk_chain_ChainCall_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "wrapCall", "(Lcom/vk/api/sdk/VKMethodCall;Lcom/vk/api/sdk/chain/ChainCall;)Lcom/vk/api/sdk/chain/ChainCall;"), __args), JniHandleOwnership.TransferLocalRef);
			// Both arguments are kept reachable until after the Java call, so their handles stay
			// valid.
			global::System.GC.KeepAlive (call);
			global::System.GC.KeepAlive (chainCall);
			return __ret;
		}
	}
}
