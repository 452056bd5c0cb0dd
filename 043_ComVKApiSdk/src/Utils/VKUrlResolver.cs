/*
 * Binds the Java VKUrlResolver class so managed code can have it open a URL with an Android
 * Context. The single Open method resolves its method ID once, passes the context and a JNI string
 * for the URL, and cleans up afterwards.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='VKUrlResolver']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/utils/VKUrlResolver", DoNotGenerateAcw=true)]
	public sealed class VKUrlResolver : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/utils/VKUrlResolver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKUrlResolver); }
		}

		internal VKUrlResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_open_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='VKUrlResolver']/method[@name='open' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("open", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void Open (global::Android.Content.Context? context, string? url)
		{
			if (id_open_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_open_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "open", "(Landroid/content/Context;Ljava/lang/String;)V");
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JValue* __args = stackalloc JValue [2];
				// The context is passed as its existing Java handle. Only the URL needs a new
				// local reference.
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_url);
				JNIEnv.CallVoidMethod  (Handle, id_open_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				// KeepAlive holds the managed Context until the Java call has returned. This keeps
				// the collector from finalizing it and releasing its handle while Java still uses
				// it.
				if (context != null)
					GC.KeepAlive (context);
			}
		}
	}
}
