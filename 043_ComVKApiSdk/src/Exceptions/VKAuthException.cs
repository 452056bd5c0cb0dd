/*
 * Wraps the Java exception VKAuthException as a .NET Java.Lang.Exception. One constructor creates
 * the Java object with no arguments; the other passes an int web view error and an auth error
 * string. AuthError, IsCanceled and WebViewError each call a Java getter on the wrapped instance
 * when read, caching the method ID in a static field on first use.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Exceptions {
	[global::Android.Runtime.RegisterAttribute ("com/vk/api/sdk/exceptions/VKAuthException", DoNotGenerateAcw=true)]
	public sealed class VKAuthException : global::Java.Lang.Exception {
		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/exceptions/VKAuthException", ref java_class_handle);
			}
		}
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKAuthException); }
		}


		internal VKAuthException (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		private static nint id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public VKAuthException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when Java created the exception first. Returning here
			// avoids building a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
		
			try {
				if (GetType () != typeof (VKAuthException)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_ILjava_lang_String_;
		[global::Android.Runtime.RegisterAttribute (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe VKAuthException (int webViewError, string? authError) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
		
			// The Java string is created before the type check, so both creation paths share it.
			// The finally deletes it on every exit, including the early return in the subclass
			// branch.
			IntPtr native_authError = JNIEnv.NewString (authError);
			try {
				JValue* __args = stackalloc JValue [2];
				// Order must match "(ILjava/lang/String;)V": the int first, then the string.
				__args [0] = new JValue (webViewError);
				__args [1] = new JValue (native_authError);
				if (GetType () != typeof (VKAuthException)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ILjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(ILjava/lang/String;)V", __args);
					return;
				}
				// Resolved once, then reused by every later construction of this exact type.
				if (id_ctor_ILjava_lang_String_ == IntPtr.Zero)
					id_ctor_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILjava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ILjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_authError);
			}
		}

		static IntPtr id_getAuthError;
		public string? AuthError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.exceptions']/class[@name='VKAuthException']/method[@name='getAuthError' and count(parameter)=0]"
			[Register ("getAuthError", "()Ljava/lang/String;", "")]
			get {
				if (id_getAuthError == IntPtr.Zero)
					id_getAuthError = JNIEnv.GetMethodID (class_ref, "getAuthError", "()Ljava/lang/String;");
				// The local reference is converted to a .NET string and released.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAuthError), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isCanceled;
		public bool IsCanceled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.exceptions']/class[@name='VKAuthException']/method[@name='isCanceled' and count(parameter)=0]"
			[Register ("isCanceled", "()Z", "")]
			get {
				if (id_isCanceled == IntPtr.Zero)
					id_isCanceled = JNIEnv.GetMethodID (class_ref, "isCanceled", "()Z");
				// Only a getter exists, and the answer comes from the Java object each time it is
				// read.
				return JNIEnv.CallBooleanMethod  (Handle, id_isCanceled);
			}
		}

		static IntPtr id_getWebViewError;
		public int WebViewError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.exceptions']/class[@name='VKAuthException']/method[@name='getWebViewError' and count(parameter)=0]"
			[Register ("getWebViewError", "()I", "")]
			get {
				if (id_getWebViewError == IntPtr.Zero)
					id_getWebViewError = JNIEnv.GetMethodID (class_ref, "getWebViewError", "()I");
				// Returns the int held by the Java exception, read fresh on each access.
				return JNIEnv.CallIntMethod  (Handle, id_getWebViewError);
			}
		}
	}
}
