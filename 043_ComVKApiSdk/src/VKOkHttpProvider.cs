/*
 * Binds the abstract Java class VKOkHttpProvider so that managed code can subclass it. Its one
 * abstract member, UpdateClient, takes a BuilderUpdateFunction. When Java calls updateClient on a
 * managed subclass, the registered connector supplies a delegate to n_UpdateClient. That callback
 * wraps both the provider and the function and calls the managed override. The nested invoker
 * wraps a Java BuilderUpdateFunction so it can be passed to that override as the managed
 * interface.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKOkHttpProvider']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/VKOkHttpProvider", DoNotGenerateAcw=true)]
	public abstract partial class VKOkHttpProvider : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/VKOkHttpProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKOkHttpProvider); }
		}

		/// <summary>
		/// Wraps an existing Java object, whereas the public constructor creates a new one.
		/// </summary>
		protected VKOkHttpProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKOkHttpProvider']/constructor[@name='VKOkHttpProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VKOkHttpProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets an instance of its own Java class, built from the
				// managed type with the no-argument signature. This lets Java calls to
				// updateClient reach the subclass override.
				if (GetType () != typeof (VKOkHttpProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Otherwise the Java no-argument constructor of VKOkHttpProvider is looked up once
				// and used directly.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on UpdateClient. The delegate is built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate GetUpdateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_Handler ()
		{
			if (cb_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_ == null)
				cb_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_);
			return cb_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_;
		}

		static void n_UpdateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_f)
		{
			global::Com.VK.Api.Sdk.VKOkHttpProvider __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKOkHttpProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The function argument is wrapped without taking its reference. If Java passes null,
			// f is null and the null-forgiving operator passes it through to the override.
			global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction? f = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction> (native_f, JniHandleOwnership.DoNotTransfer);
			__this.UpdateClient (f!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKOkHttpProvider']/method[@name='updateClient' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKOkHttpProvider.BuilderUpdateFunction']]"
		[Register ("updateClient", "(Lcom/vk/api/sdk/VKOkHttpProvider$BuilderUpdateFunction;)V", "GetUpdateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_Handler")]
		public abstract void UpdateClient (global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction f);

		[Register ("com/vk/api/sdk/VKOkHttpProvider$BuilderUpdateFunction", DoNotGenerateAcw=true)]
		internal class IBuilderUpdateFunctionInvoker : global::Java.Lang.Object, global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction {

			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/vk/api/sdk/VKOkHttpProvider$BuilderUpdateFunction");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IBuilderUpdateFunctionInvoker); }
			}

			public static new global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Checks the handle against the BuilderUpdateFunction interface before the base
				// constructor stores it, and throws InvalidCastException for any other type.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.vk.api.sdk.VKOkHttpProvider.BuilderUpdateFunction"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Frees the global class reference taken in the constructor and zeroes it, so a
				// repeated Dispose does not free it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IBuilderUpdateFunctionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The runtime class reference is promoted to a global reference so it outlives the
				// current JNI frame, and the local reference is released.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}
	}
}
