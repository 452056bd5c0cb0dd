/*
 * Exposes the Java enum Logger$LogLevel to managed code. Each of its five constants, DEBUG, ERROR,
 * NONE, VERBOSE and WARNING, is read from its static field on demand, and valueOf and values are
 * forwarded to Java. The class reference is found on first use and cached in java_class_handle.
 * Each method or field ID is cached in its own static after its first lookup, with zero meaning
 * not yet resolved. Every Java reference these members receive is local, and the wrapper that
 * receives it takes ownership.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils.Log {
	[Register ("com/vk/api/sdk/utils/log/Logger$LogLevel", DoNotGenerateAcw=true)]
	public sealed class LoggerLogLevel : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle by ref on the first call and reuses it afterwards, so
		/// all static members share one class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/utils/log/Logger$LogLevel", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoggerLogLevel); }
		}

		/// <summary>
		/// Internal, so instances come only from existing Java references, such as those returned
		/// by the members below or passed in from Java.
		/// </summary>
		internal LoggerLogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <summary>
		/// Java's valueOf matches the exact constant name, so "DEBUG" yields Debug, while "debug"
		/// or any unknown name ends in an exception rather than a null result.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/vk/api/sdk/utils/log/Logger$LogLevel;", "")]
		public static unsafe global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel ValueOf (string value)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel __ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The finally block frees the argument string even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_values;
		/// <summary>
		/// Each call builds a new managed array copied from the Java array, with the constants in
		/// their Java declaration order.
		/// </summary>
		[Register ("values", "()[Lcom/vk/api/sdk/utils/log/Logger$LogLevel;", "")]
		public static global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
			return (global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel));
		}

		/// <summary>
		/// Only the field ID is reused; the constant itself is fetched again from Java on every
		/// property read.
		/// </summary>
		static IntPtr DEBUG_jfieldId;

		[Register ("DEBUG")]
		public static global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel Debug {
			get {
				if (DEBUG_jfieldId == IntPtr.Zero)
					DEBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
				// TransferLocalRef lets the wrapper take over, and later free, the local reference
				// that GetStaticObjectField returns.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (JNIEnv.GetStaticObjectField (class_ref, DEBUG_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ERROR_jfieldId;

		[Register ("ERROR")]
		public static global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel Error {
			get {
				if (ERROR_jfieldId == IntPtr.Zero)
					ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR", "Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (JNIEnv.GetStaticObjectField (class_ref, ERROR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NONE_jfieldId;

		[Register ("NONE")]
		public static global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel None {
			get {
				if (NONE_jfieldId == IntPtr.Zero)
					NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VERBOSE_jfieldId;

		[Register ("VERBOSE")]
		public static global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel Verbose {
			get {
				if (VERBOSE_jfieldId == IntPtr.Zero)
					VERBOSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERBOSE", "Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (JNIEnv.GetStaticObjectField (class_ref, VERBOSE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as the other constants: the ID is resolved once against class_ref, so the
		/// Java field name and signature string must match exactly or the lookup fails.
		/// </summary>
		static IntPtr WARNING_jfieldId;

		[Register ("WARNING")]
		public static global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel Warning {
			get {
				if (WARNING_jfieldId == IntPtr.Zero)
					WARNING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WARNING", "Lcom/vk/api/sdk/utils/log/Logger$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (JNIEnv.GetStaticObjectField (class_ref, WARNING_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
