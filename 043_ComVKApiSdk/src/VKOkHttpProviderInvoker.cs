/*
 * Gives the abstract VKOkHttpProvider a concrete managed type. A Java provider object without a
 * managed subclass can then still be wrapped, and its updateClient called from managed code
 * through JNI.
 */
using System;
using Android.Runtime;


namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKOkHttpProvider']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/VKOkHttpProvider", DoNotGenerateAcw=true)]
	internal class VKOkHttpProviderInvoker : VKOkHttpProvider {
		public VKOkHttpProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKOkHttpProviderInvoker); }
		}

		/// <summary>
		/// Cached statically, since class_ref is the fixed VKOkHttpProvider class.
		/// </summary>
		static IntPtr id_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKOkHttpProvider']/method[@name='updateClient' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKOkHttpProvider.BuilderUpdateFunction']]"
		[Register ("updateClient", "(Lcom/vk/api/sdk/VKOkHttpProvider$BuilderUpdateFunction;)V", "GetUpdateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_Handler")]
		public override unsafe void UpdateClient (global::Com.VK.Api.Sdk.VKOkHttpProvider.IBuilderUpdateFunction f)
		{
			if (id_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_ == IntPtr.Zero)
				id_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_ = JNIEnv.GetMethodID (class_ref, "updateClient", "(Lcom/vk/api/sdk/VKOkHttpProvider$BuilderUpdateFunction;)V");
			JValue* __args = stackalloc JValue [1];
			// The function is passed by its Java handle. KeepAlive afterwards stops its managed
			// wrapper from being collected before the Java call ends.
			__args [0] = new JValue (f);
			JNIEnv.CallVoidMethod (Handle, id_updateClient_Lcom_vk_api_sdk_VKOkHttpProvider_BuilderUpdateFunction_, __args);
			if (f != null)
				GC.KeepAlive (f);
		}

	}
}
