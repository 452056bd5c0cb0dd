/*
 * Wraps a Java object of class com/vk/api/sdk/chain/ChainArgs so C# code can read and write its
 * captcha key, captcha sid and user-confirmed flag, and ask whether it holds a captcha. Each
 * member looks up its Java method ID on first use, stores it in a static field, then invokes it
 * through JNIEnv on this instance's Handle. All the values live on the Java object; the C# wrapper
 * holds only the reference. Every method-ID lookup depends on the class reference, which FindClass
 * caches in java_class_handle.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Chain {
	[global::Android.Runtime.RegisterAttribute ("com/vk/api/sdk/chain/ChainArgs", DoNotGenerateAcw=true)]
	public sealed class ChainArgs : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference. FindClass fills it on the first read of class_ref,
		/// and later reads reuse it.
		/// </summary>
		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/chain/ChainArgs", ref java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and C#
		/// type this binding stops at, so calls made on a C# subclass can be told apart from calls
		/// on this class.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChainArgs); }
		}


		/// <summary>
		/// Wraps a Java reference that already exists. transfer says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		internal ChainArgs (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		private static nint id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public ChainArgs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java side created the object first. Returning
			// here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
		
			try {
				// A C# subclass is created through its own registered Java type, so its overrides
				// stay tied to it. Only the exact ChainArgs type uses the cached id_ctor on
				// class_ref.
				if (GetType () != typeof (ChainArgs)) {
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

		static IntPtr id_getCaptchaKey;
		static IntPtr id_setCaptchaKey_Ljava_lang_String_;
		public unsafe string? CaptchaKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ChainArgs']/method[@name='getCaptchaKey' and count(parameter)=0]"
			[Register ("getCaptchaKey", "()Ljava/lang/String;", "")]
			get {
				// The method ID is resolved once and reused. A race here only repeats the same
				// lookup.
				if (id_getCaptchaKey == IntPtr.Zero)
					id_getCaptchaKey = JNIEnv.GetMethodID (class_ref, "getCaptchaKey", "()Ljava/lang/String;");
				// The local reference returned by Java is turned into a .NET string and released
				// (TransferLocalRef), so nothing leaks across repeated reads.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCaptchaKey), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCaptchaKey", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setCaptchaKey_Ljava_lang_String_ == IntPtr.Zero)
					id_setCaptchaKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCaptchaKey", "(Ljava/lang/String;)V");
				// value is copied into a new Java string local reference. The finally deletes it
				// even if the call throws, so repeated sets do not fill the local reference table.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The argument buffer lives on the stack only for this call, which is why the
					// property is marked unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (Handle, id_setCaptchaKey_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_getCaptchaSid;
		static IntPtr id_setCaptchaSid_Ljava_lang_String_;
		public unsafe string? CaptchaSid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ChainArgs']/method[@name='getCaptchaSid' and count(parameter)=0]"
			[Register ("getCaptchaSid", "()Ljava/lang/String;", "")]
			get {
				if (id_getCaptchaSid == IntPtr.Zero)
					id_getCaptchaSid = JNIEnv.GetMethodID (class_ref, "getCaptchaSid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCaptchaSid), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCaptchaSid", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setCaptchaSid_Ljava_lang_String_ == IntPtr.Zero)
					id_setCaptchaSid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCaptchaSid", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (Handle, id_setCaptchaSid_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Read-only: only a getter is bound, and each read calls the Java hasCaptcha method again
		/// rather than caching the answer.
		/// </summary>
		static IntPtr id_hasCaptcha;
		public bool HasCaptcha {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ChainArgs']/method[@name='hasCaptcha' and count(parameter)=0]"
			[Register ("hasCaptcha", "()Z", "")]
			get {
				if (id_hasCaptcha == IntPtr.Zero)
					id_hasCaptcha = JNIEnv.GetMethodID (class_ref, "hasCaptcha", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_hasCaptcha);
			}
		}

		static IntPtr id_getUserConfirmed;
		static IntPtr id_setUserConfirmed_Z;
		public unsafe bool UserConfirmed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ChainArgs']/method[@name='getUserConfirmed' and count(parameter)=0]"
			[Register ("getUserConfirmed", "()Z", "")]
			get {
				if (id_getUserConfirmed == IntPtr.Zero)
					id_getUserConfirmed = JNIEnv.GetMethodID (class_ref, "getUserConfirmed", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getUserConfirmed);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.chain']/class[@name='ChainArgs']/method[@name='setUserConfirmed' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUserConfirmed", "(Z)V", "")]
			set {
				if (id_setUserConfirmed_Z == IntPtr.Zero)
					id_setUserConfirmed_Z = JNIEnv.GetMethodID (class_ref, "setUserConfirmed", "(Z)V");
				// The bool goes straight into the JValue as a Java boolean. No local reference is
				// created, so unlike the string setters there is nothing to release.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setUserConfirmed_Z, __args);
			}
		}

	}
}
