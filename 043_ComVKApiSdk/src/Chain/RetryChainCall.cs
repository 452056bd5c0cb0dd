/*
 * Extends the ChainCall binding with a retry limit. The constructor passes the manager and the int
 * limit to the Java constructor, and RetryLimit reads the limit back through getRetryLimit. Its
 * static class reference and method-ID caches hide ChainCall's, so members here resolve against
 * RetryChainCall's Java class. RetryChainCallInvoker wraps Java-created instances and forwards
 * Call to the Java call method found on that class.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Chain {
	[global::Android.Runtime.RegisterAttribute ("com/vk/api/sdk/chain/RetryChainCall", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class RetryChainCall : global::Com.VK.Api.Sdk.Chain.ChainCall {
		// The new modifier hides ChainCall's fields, so lookups in this class use RetryChainCall's
		// own class reference.
		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/chain/RetryChainCall", ref java_class_handle);
			}
		}
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RetryChainCall); }
		}

		protected RetryChainCall (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_vk_api_sdk_VKApiManager_I;
		[global::Android.Runtime.Register (".ctor", "(Lcom/vk/api/sdk/VKApiManager;I)V", "")]
		public unsafe RetryChainCall (global::Com.VK.Api.Sdk.VKApiManager? manager, int retryLimit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
		
			// Argument order must match the signature "(Lcom/vk/api/sdk/VKApiManager;I)V": the
			// manager first, then the limit.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (manager);
			// retryLimit is passed unchanged as a Java int. No range check happens here, so zero
			// or negative values reach Java as given.
			__args [1] = new JValue (retryLimit);
			// A derived C# type is created through its own Java type so that its overrides stay
			// bound to it. Only the exact type uses the cached constructor ID.
			if (GetType () != typeof (RetryChainCall)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/VKApiManager;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/VKApiManager;I)V", __args);
				return;
			}
			if (id_ctor_Lcom_vk_api_sdk_VKApiManager_I == IntPtr.Zero)
				id_ctor_Lcom_vk_api_sdk_VKApiManager_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKApiManager;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKApiManager_I, __args);
		}

		static IntPtr id_getRetryLimit;
		public int RetryLimit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='RetryChainCall']/method[@name='getRetryLimit' and count(parameter)=0]"
			[Register ("getRetryLimit", "()I", "")]
			get {
				if (id_getRetryLimit == IntPtr.Zero)
					id_getRetryLimit = JNIEnv.GetMethodID (class_ref, "getRetryLimit", "()I");
				// Each read calls the Java getter again. The limit is not stored on the C# side.
				return JNIEnv.CallIntMethod  (Handle, id_getRetryLimit);
			}
		}

	}

	[Register ("com/vk/api/sdk/chain/RetryChainCall", DoNotGenerateAcw=true)]
	internal class RetryChainCallInvoker : RetryChainCall {

		public RetryChainCallInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (RetryChainCallInvoker); }
		}

		static IntPtr id_call_Lcom_vk_api_sdk_chain_ChainArgs_;
		[global::Android.Runtime.Register ("call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;", "GetCall_Lcom_vk_api_sdk_chain_ChainArgs_Handler")]
		public override unsafe global::Java.Lang.Object Call (global::Com.VK.Api.Sdk.Chain.ChainArgs? args)
		{
			// This method ID is cached separately from ChainCallInvoker's and is looked up on
			// RetryChainCall's class.
			if (id_call_Lcom_vk_api_sdk_chain_ChainArgs_ == IntPtr.Zero)
				id_call_Lcom_vk_api_sdk_chain_ChainArgs_ = JNIEnv.GetMethodID (class_ref, "call", "(Lcom/vk/api/sdk/chain/ChainArgs;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			global::Java.Lang.Object __retval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_call_Lcom_vk_api_sdk_chain_ChainArgs_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps args alive until the Java call has finished using its handle.
			GC.KeepAlive (args);
			return __retval;
		}

	}

}
