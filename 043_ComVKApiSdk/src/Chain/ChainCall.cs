/*
 * Binds the abstract generic Java class ChainCall; because its type parameter T is erased, Call
 * returns a plain Java.Lang.Object. Calls run in both directions. When Java invokes call on an
 * object backed by a C# subclass, the connector named in the Register attribute,
 * GetCall_Lcom_vk_api_sdk_chain_ChainArgs_Handler, supplies a delegate to
 * n_Call_Lcom_vk_api_sdk_chain_ChainArgs_. That method finds the managed wrappers, runs the C#
 * override and hands back a local JNI reference. ChainCallInvoker covers the other direction: it
 * wraps a Java-created instance and forwards Call to the Java method. Manager, LogDebug and
 * LogWarning forward to Java methods of the same instance through method IDs that are cached on
 * first use.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Chain {
	[global::Android.Runtime.RegisterAttribute ("com/vk/api/sdk/chain/ChainCall", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class ChainCall : global::Java.Lang.Object {
		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/chain/ChainCall", ref java_class_handle);
			}
		}
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChainCall); }
		}

		protected ChainCall (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached Java constructor ID for the one-argument constructor, resolved on first use.
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKApiManager_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/vk/api/sdk/VKApiManager;)V", "")]
		public unsafe ChainCall (global::Com.VK.Api.Sdk.VKApiManager? manager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
		
			JValue* __args = stackalloc JValue [1];
			// The manager's Java handle goes into the argument buffer before either creation path,
			// so both paths pass the same value.
			__args [0] = new JValue (manager);
			// A derived C# type is created through its own Java type using the constructor
			// signature, so its Java instance dispatches back to the C# overrides.
			if (GetType () != typeof (ChainCall)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/VKApiManager;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/VKApiManager;)V", __args);
				return;
			}
			if (id_ctor_Lcom_vk_api_sdk_VKApiManager_ == IntPtr.Zero)
				id_ctor_Lcom_vk_api_sdk_VKApiManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKApiManager;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_, __args);
		}

		static IntPtr id_getManager;
		public global::Com.VK.Api.Sdk.VKApiManager? Manager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ChainCall']/method[@name='getManager' and count(parameter)=0]"
			[Register ("getManager", "()Lcom/vk/api/sdk/VKApiManager;", "")]
			get {
				if (id_getManager == IntPtr.Zero)
					id_getManager = JNIEnv.GetMethodID (class_ref, "getManager", "()Lcom/vk/api/sdk/VKApiManager;");
				// GetObject returns the managed wrapper for the Java object, reusing one if it
				// exists, and releases the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKApiManager> (JNIEnv.CallObjectMethod  (Handle, id_getManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Created once and kept in a static field, so the delegate stays reachable for as long as
		// native code may call through it.
		static Delegate? cb_call_Lcom_vk_api_sdk_chain_ChainArgs_;
#pragma warning disable 0169
		static Delegate GetCall_Lcom_vk_api_sdk_chain_ChainArgs_Handler ()
		{
			if (cb_call_Lcom_vk_api_sdk_chain_ChainArgs_ == null)
				cb_call_Lcom_vk_api_sdk_chain_ChainArgs_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Call_Lcom_vk_api_sdk_chain_ChainArgs_);
			return cb_call_Lcom_vk_api_sdk_chain_ChainArgs_;
		}

		// Entry point from Java into the C# override. DoNotTransfer is used because the incoming
		// references belong to the JNI call frame. The ! only silences nullable warnings, so a
		// null Java args reaches Call as null.
		static IntPtr n_Call_Lcom_vk_api_sdk_chain_ChainArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::Com.VK.Api.Sdk.Chain.ChainCall? __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Chain.ChainCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.VK.Api.Sdk.Chain.ChainArgs? args = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Chain.ChainArgs> (native_args, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference that the JVM releases when the native
			// call returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Call (args));
			return __ret;
		}
#pragma warning restore 0169

		// The third Register argument names the connector method that the runtime uses to find the
		// native handler for C# overrides.
		[global::Android.Runtime.Register ("call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;", "GetCall_Lcom_vk_api_sdk_chain_ChainArgs_Handler")]
		public abstract global::Java.Lang.Object? Call (global::Com.VK.Api.Sdk.Chain.ChainArgs? args);

		static IntPtr id_logDebug_Ljava_lang_String_Ljava_lang_Throwable_;
		[global::Android.Runtime.RegisterAttribute ("logDebug", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		protected unsafe void LogDebug (string? msg, global::Java.Lang.Throwable? t)
		{
			if (id_logDebug_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_logDebug_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "logDebug", "(Ljava/lang/String;Ljava/lang/Throwable;)V");
			// msg is copied into a Java string and deleted in the finally. t is passed by its
			// existing handle, so it needs no cleanup.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_msg);
				__args [1] = new JValue (t);
				JNIEnv.CallVoidMethod (Handle, id_logDebug_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		static IntPtr id_logWarning_Ljava_lang_String_Ljava_lang_Throwable_;
		[global::Android.Runtime.RegisterAttribute ("logWarning", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		protected unsafe void LogWarning (string? msg, global::Java.Lang.Throwable? t)
		{
			if (id_logWarning_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_logWarning_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "logWarning", "(Ljava/lang/String;Ljava/lang/Throwable;)V");
			// Same marshalling as LogDebug; only the Java method called differs.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_msg);
				__args [1] = new JValue (t);
				JNIEnv.CallVoidMethod (Handle, id_logWarning_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

	}

	/// <summary>
	/// Concrete wrapper used when a Java ChainCall with no C# counterpart crosses into managed
	/// code, since the abstract ChainCall cannot itself be instantiated.
	/// </summary>
	[Register ("com/vk/api/sdk/chain/ChainCall", DoNotGenerateAcw=true)]
	internal class ChainCallInvoker : ChainCall {


		public ChainCallInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChainCallInvoker); }
		}

		static IntPtr id_call_Lcom_vk_api_sdk_chain_ChainArgs_;
		[global::Android.Runtime.Register ("call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;", "GetCall_Lcom_vk_api_sdk_chain_ChainArgs_Handler")]
		public override unsafe global::Java.Lang.Object Call (global::Com.VK.Api.Sdk.Chain.ChainArgs? args)
		{
			if (id_call_Lcom_vk_api_sdk_chain_ChainArgs_ == IntPtr.Zero)
				id_call_Lcom_vk_api_sdk_chain_ChainArgs_ = JNIEnv.GetMethodID (class_ref, "call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			// CallObjectMethod performs a normal virtual Java call, and TransferLocalRef releases
			// the local reference once the result is wrapped.
			global::Java.Lang.Object __retval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_call_Lcom_vk_api_sdk_chain_ChainArgs_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps args, and so its Java reference, from being collected while Java is still
			// using the handle copied into the argument buffer.
			GC.KeepAlive (args);
			return __retval;
		}

	}

}
