/*
 * Binds the Java RateLimitTokenBackoff class so managed code can call its four methods, backoff,
 * reset, shouldWait and waitTime, each keyed by an operation key string. The class is sealed and
 * its only constructor wraps an existing Java reference. Every method follows the same path. It
 * resolves and caches a static method ID on first use, turns the key into a JNI string, calls the
 * Java method, and frees the string in a finally block.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='RateLimitTokenBackoff']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/utils/RateLimitTokenBackoff", DoNotGenerateAcw=true)]
	public sealed class RateLimitTokenBackoff : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on the first class_ref read and returned on later reads, so the
		/// class lookup happens once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/utils/RateLimitTokenBackoff", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RateLimitTokenBackoff); }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether this wrapper takes
		/// over that reference.
		/// </summary>
		internal RateLimitTokenBackoff (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method IDs are static here because they come from the fixed class_ref, unlike the
		/// per-instance IDs in the interface invoker.
		/// </summary>
		static IntPtr id_backoff_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='RateLimitTokenBackoff']/method[@name='backoff' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("backoff", "(Ljava/lang/String;)V", "")]
		public unsafe void Backoff (string? operationKey)
		{
			if (id_backoff_Ljava_lang_String_ == IntPtr.Zero)
				id_backoff_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "backoff", "(Ljava/lang/String;)V");
			IntPtr native_operationKey = JNIEnv.NewString (operationKey);
			// The finally block frees the local string reference even when the Java call throws,
			// so repeated failures do not pile up local references.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_operationKey);
				JNIEnv.CallVoidMethod  (Handle, id_backoff_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_operationKey);
			}
		}

		static IntPtr id_reset_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='RateLimitTokenBackoff']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("reset", "(Ljava/lang/String;)V", "")]
		public unsafe void Reset (string? operationKey)
		{
			if (id_reset_Ljava_lang_String_ == IntPtr.Zero)
				id_reset_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "reset", "(Ljava/lang/String;)V");
			IntPtr native_operationKey = JNIEnv.NewString (operationKey);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_operationKey);
				JNIEnv.CallVoidMethod  (Handle, id_reset_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_operationKey);
			}
		}

		static IntPtr id_shouldWait_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='RateLimitTokenBackoff']/method[@name='shouldWait' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("shouldWait", "(Ljava/lang/String;)Z", "")]
		public unsafe bool ShouldWait (string? operationKey)
		{
			if (id_shouldWait_Ljava_lang_String_ == IntPtr.Zero)
				id_shouldWait_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldWait", "(Ljava/lang/String;)Z");
			IntPtr native_operationKey = JNIEnv.NewString (operationKey);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_operationKey);
				// Returning inside try still runs the finally block, so the key's reference is
				// deleted after the boolean has been read.
				return JNIEnv.CallBooleanMethod  (Handle, id_shouldWait_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_operationKey);
			}
		}

		static IntPtr id_waitTime_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/class[@name='RateLimitTokenBackoff']/method[@name='waitTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("waitTime", "(Ljava/lang/String;)J", "")]
		public unsafe long WaitTime (string? operationKey)
		{
			if (id_waitTime_Ljava_lang_String_ == IntPtr.Zero)
				id_waitTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "waitTime", "(Ljava/lang/String;)J");
			IntPtr native_operationKey = JNIEnv.NewString (operationKey);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_operationKey);
				// The Java signature ends in J, so the value comes back as a 64-bit long.
				return JNIEnv.CallLongMethod  (Handle, id_waitTime_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_operationKey);
			}
		}

	}
}
