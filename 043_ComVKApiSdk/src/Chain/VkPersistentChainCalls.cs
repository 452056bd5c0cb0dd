/*
 * Wraps two Java chain-call classes that both derive from RetryChainCall. Each constructor builds
 * the Java object from an API manager, a retry limit and an inner ChainCall; the too-many-requests
 * variant also takes a backoff. Getters return those stored parts. Call passes a ChainArgs to the
 * Java call method and returns the result as an untyped Java.Lang.Object, which callers cast to
 * the type they expect. Every JNI method id is looked up on first use and cached in a static field
 * of its class.
 */
using Android.Runtime;
using System;

namespace Com.VK.Api.Sdk.Chain
{
	/// <summary>
	/// The Java class is generic in T but the managed class is not, which is why Call returns
	/// Java.Lang.Object.
	/// </summary>
	[Register("com/vk/api/sdk/chain/TooManyRequestRetryChainCall", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public sealed class TooManyRequestRetryChainCall : global::Com.VK.Api.Sdk.Chain.RetryChainCall {
		// Filled by FindClass the first time class_ref is read; shared by all instances.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/chain/TooManyRequestRetryChainCall", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TooManyRequestRetryChainCall); }
		}

		// Wraps an existing Java object; ownership of javaReference follows transfer.
		internal TooManyRequestRetryChainCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Constructor id for the four-argument signature. The int retryLimit sits between the
		// manager and the backoff, matching the order of __jargs.
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_utils_tmr_TooManyRequestLimitBackoff_Lcom_vk_api_sdk_chain_ChainCall_;
		[Register (".ctor", "(Lcom/vk/api/sdk/VKApiManager;ILcom/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff;Lcom/vk/api/sdk/chain/ChainCall;)V", "")]
		public unsafe TooManyRequestRetryChainCall (global::Com.VK.Api.Sdk.VKApiManager manager, int retryLimit, global::Com.VK.Api.Sdk.Utils.Tmr.ITooManyRequestLimitBackoff backoff, global::Com.VK.Api.Sdk.Chain.ChainCall chain) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a handle is already attached, so no second Java object is built.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			const string __id = "(Lcom/vk/api/sdk/VKApiManager;ILcom/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff;Lcom/vk/api/sdk/chain/ChainCall;)V";

			{
				// Four argument slots in signature order: manager, retryLimit as a Java int,
				// backoff, chain.
				JValue* __jargs = stackalloc JValue [4];
				__jargs [0] = new JValue (manager);
				__jargs [1] = new JValue (retryLimit);
				__jargs [2] = new JValue (backoff);
				__jargs [3] = new JValue (chain);
				if (((object) this).GetType () != typeof (TooManyRequestRetryChainCall)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __jargs),
					           JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __jargs);
				}
				else {
					if (id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_utils_tmr_TooManyRequestLimitBackoff_Lcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
						id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_utils_tmr_TooManyRequestLimitBackoff_Lcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKApiManager;ILcom/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff;Lcom/vk/api/sdk/chain/ChainCall;)V");
					// StartCreateInstance returns a local reference that SetHandle takes over.
					// FinishCreateInstance then runs the Java constructor with the same four
					// arguments.
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_utils_tmr_TooManyRequestLimitBackoff_Lcom_vk_api_sdk_chain_ChainCall_, __jargs),
					           JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_utils_tmr_TooManyRequestLimitBackoff_Lcom_vk_api_sdk_chain_ChainCall_, __jargs);
				}
				// Only the object arguments need KeepAlive, because retryLimit was copied by value
				// into its JValue.
				global::System.GC.KeepAlive (manager);
				global::System.GC.KeepAlive (backoff);
				global::System.GC.KeepAlive (chain);
			}
		}

		static IntPtr id_getBackoff;
		public global::Com.VK.Api.Sdk.Utils.Tmr.ITooManyRequestLimitBackoff Backoff {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='TooManyRequestRetryChainCall']/method[@name='getBackoff' and count(parameter)=0]"
			[Register ("getBackoff", "()Lcom/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff;", "")]
			get {
				if (id_getBackoff == IntPtr.Zero)
					id_getBackoff = JNIEnv.GetMethodID (class_ref, "getBackoff", "()Lcom/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff;");
				// GetObject takes over the local reference returned by getBackoff and gives back
				// its managed peer, or null when the Java getter returns null.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Tmr.ITooManyRequestLimitBackoff> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getBackoff), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getChain;
		public global::Com.VK.Api.Sdk.Chain.ChainCall Chain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='TooManyRequestRetryChainCall']/method[@name='getChain' and count(parameter)=0]"
			[Register ("getChain", "()Lcom/vk/api/sdk/chain/ChainCall;", "")]
			get {
				if (id_getChain == IntPtr.Zero)
					id_getChain = JNIEnv.GetMethodID (class_ref, "getChain", "()Lcom/vk/api/sdk/chain/ChainCall;");
				// Returns the inner ChainCall that was passed to the constructor, as the Java
				// object reports it.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getChain), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_call_Lcom_vk_api_sdk_chain_ChainArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='TooManyRequestRetryChainCall']/method[@name='call' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.chain.ChainArgs']]"
		[Register ("call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;", "")]
		public override unsafe global::Java.Lang.Object Call (global::Com.VK.Api.Sdk.Chain.ChainArgs args)
		{
			// Method id for call(ChainArgs), separate from the base class's cache because
			// class_ref here is the subclass.
			if (id_call_Lcom_vk_api_sdk_chain_ChainArgs_ == IntPtr.Zero)
				id_call_Lcom_vk_api_sdk_chain_ChainArgs_ = JNIEnv.GetMethodID (class_ref, "call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;");
			JValue* __jargs = stackalloc JValue [1];
			__jargs [0] = new JValue (args);
			// With TransferLocalRef, the returned wrapper owns the local reference produced by
			// CallObjectMethod.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_call_Lcom_vk_api_sdk_chain_ChainArgs_, __jargs), JniHandleOwnership.TransferLocalRef);
			// Keeps args alive until the Java call has finished with its handle.
			global::System.GC.KeepAlive (args);
			return __ret;
		}
	}
	
	/// <summary>
	/// Same structure as TooManyRequestRetryChainCall, but without a backoff argument.
	/// </summary>
	[Register("com/vk/api/sdk/chain/ValidationHandlerChainCall", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public sealed class ValidationHandlerChainCall : global::Com.VK.Api.Sdk.Chain.RetryChainCall {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/chain/ValidationHandlerChainCall", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ValidationHandlerChainCall); }
		}

		internal ValidationHandlerChainCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Constructor id for the three-argument signature.
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_chain_ChainCall_;
		[Register (".ctor", "(Lcom/vk/api/sdk/VKApiManager;ILcom/vk/api/sdk/chain/ChainCall;)V", "")]
		public unsafe ValidationHandlerChainCall (global::Com.VK.Api.Sdk.VKApiManager manager, int retryLimit, global::Com.VK.Api.Sdk.Chain.ChainCall chain) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			const string __id = "(Lcom/vk/api/sdk/VKApiManager;ILcom/vk/api/sdk/chain/ChainCall;)V";

			{
				// Three slots in signature order: manager, retryLimit, chain.
				JValue* __jargs = stackalloc JValue [3];
				__jargs [0] = new JValue (manager);
				__jargs [1] = new JValue (retryLimit);
				__jargs [2] = new JValue (chain);
				if (((object) this).GetType () != typeof (ValidationHandlerChainCall)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __jargs),
					           JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __jargs);
				}
				else {
					if (id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_chain_ChainCall_ == IntPtr.Zero)
						id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_chain_ChainCall_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKApiManager;ILcom/vk/api/sdk/chain/ChainCall;)V");
					// Creates the Java object on class_ref with the cached constructor id, then
					// completes construction.
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_chain_ChainCall_, __jargs),
					           JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_ILcom_vk_api_sdk_chain_ChainCall_, __jargs);
				}
				// Keeps the object arguments reachable until the Java constructor has returned.
				global::System.GC.KeepAlive (manager);
				global::System.GC.KeepAlive (chain);
			}
		}

		static IntPtr id_getChain;
		public global::Com.VK.Api.Sdk.Chain.ChainCall Chain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ValidationHandlerChainCall']/method[@name='getChain' and count(parameter)=0]"
			[Register ("getChain", "()Lcom/vk/api/sdk/chain/ChainCall;", "")]
			get {
				if (id_getChain == IntPtr.Zero)
					id_getChain = JNIEnv.GetMethodID (class_ref, "getChain", "()Lcom/vk/api/sdk/chain/ChainCall;");
				// Hands back the managed peer of the inner ChainCall; the local reference is owned
				// by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Chain.ChainCall> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getChain), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_call_Lcom_vk_api_sdk_chain_ChainArgs_;
		[Register ("call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;", "")]
		public override unsafe global::Java.Lang.Object Call (global::Com.VK.Api.Sdk.Chain.ChainArgs args)
		{
			if (id_call_Lcom_vk_api_sdk_chain_ChainArgs_ == IntPtr.Zero)
				id_call_Lcom_vk_api_sdk_chain_ChainArgs_ = JNIEnv.GetMethodID (class_ref, "call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;");
			JValue* __jargs = stackalloc JValue [1];
			__jargs [0] = new JValue (args);
			// The result is untyped and the wrapper owns the local reference.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_call_Lcom_vk_api_sdk_chain_ChainArgs_, __jargs), JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (args);
			return __ret;
		}

		// The nested Java class Credentials of VKApiValidationHandler appears as
		// VKApiValidationHandler$Credentials in the JNI signature and as
		// VKApiValidationHandlerCredentials in .NET.
		static IntPtr id_persistToken_Lcom_vk_api_sdk_VKApiValidationHandler_Credentials_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_;
		[Register ("persistToken", "(Lcom/vk/api/sdk/VKApiValidationHandler$Credentials;Lcom/vk/api/sdk/exceptions/VKApiExecutionException;)V", "")]
		unsafe void PersistToken (global::Com.VK.Api.Sdk.VKApiValidationHandlerCredentials credentials, Exceptions.VKApiExecutionException ex)
		{
			if (id_persistToken_Lcom_vk_api_sdk_VKApiValidationHandler_Credentials_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_ == IntPtr.Zero)
				id_persistToken_Lcom_vk_api_sdk_VKApiValidationHandler_Credentials_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_ = JNIEnv.GetMethodID (class_ref, "persistToken", "(Lcom/vk/api/sdk/VKApiValidationHandler$Credentials;Lcom/vk/api/sdk/exceptions/VKApiExecutionException;)V");
			// Two slots, credentials then the exception, matching the order of the Java
			// parameters.
			JValue* __jargs = stackalloc JValue [2];
			__jargs [0] = new JValue (credentials);
			__jargs [1] = new JValue (ex);
			global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_persistToken_Lcom_vk_api_sdk_VKApiValidationHandler_Credentials_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_, __jargs);
			// Both wrappers stay reachable until persistToken returns.
			global::System.GC.KeepAlive (credentials);
			global::System.GC.KeepAlive (ex);
		}
	}
}
