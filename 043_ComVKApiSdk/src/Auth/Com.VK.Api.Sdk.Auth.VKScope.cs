/*
 * Exposes the Java enum com.vk.api.sdk.auth.VKScope to C# through JNI. Each constant property
 * looks up its static field ID once and caches it in a matching static IntPtr. After that, every
 * read fetches the Java field again and wraps the returned reference as a VKScope. All lookups go
 * through class_ref, which resolves the Java class once and keeps its handle in java_class_handle.
 * ValueOf and Values call the enum's static Java methods the same way, caching their method IDs on
 * first use.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Auth
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKScope']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/auth/VKScope", DoNotGenerateAcw=true)]
	public sealed class VKScope : global::Java.Lang.Enum {
		/// <summary>
		/// Zero until Ads is first read. After that it holds the JNI field ID, so later reads skip
		/// the lookup by name and signature.
		/// </summary>
		static IntPtr ADS_jfieldId;

		[Register ("ADS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Ads {
			get {
				// The name and the type descriptor must match the Java field exactly, or the JNI
				// lookup fails at run time instead of at compile time.
				if (ADS_jfieldId == IntPtr.Zero)
					ADS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADS", "Lcom/vk/api/sdk/auth/VKScope;");
				// The field is fetched afresh on every call. TransferLocalRef gives the local
				// reference to GetObject, which takes ownership of it, so repeated reads do not
				// pile up local references.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, ADS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for AUDIO, filled lazily by the Audio getter in the same way as ADS.
		/// </summary>
		static IntPtr AUDIO_jfieldId;

		[Register ("AUDIO")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Audio {
			get {
				if (AUDIO_jfieldId == IntPtr.Zero)
					AUDIO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUDIO", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, AUDIO_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for DOCS; zero means the Docs getter has not yet looked it up.
		/// </summary>
		static IntPtr DOCS_jfieldId;

		[Register ("DOCS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Docs {
			get {
				if (DOCS_jfieldId == IntPtr.Zero)
					DOCS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOCS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, DOCS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for EMAIL, set on the first Email read and reused afterwards.
		/// </summary>
		static IntPtr EMAIL_jfieldId;

		[Register ("EMAIL")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Email {
			get {
				if (EMAIL_jfieldId == IntPtr.Zero)
					EMAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMAIL", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, EMAIL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for FRIENDS, filled lazily by the Friends getter.
		/// </summary>
		static IntPtr FRIENDS_jfieldId;

		[Register ("FRIENDS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Friends {
			get {
				if (FRIENDS_jfieldId == IntPtr.Zero)
					FRIENDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FRIENDS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, FRIENDS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for GROUPS; zero until Groups is first read.
		/// </summary>
		static IntPtr GROUPS_jfieldId;

		[Register ("GROUPS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Groups {
			get {
				if (GROUPS_jfieldId == IntPtr.Zero)
					GROUPS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GROUPS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, GROUPS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for MARKET, set once by the Market getter.
		/// </summary>
		static IntPtr MARKET_jfieldId;

		[Register ("MARKET")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Market {
			get {
				if (MARKET_jfieldId == IntPtr.Zero)
					MARKET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MARKET", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, MARKET_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for MESSAGES, filled on the first Messages read.
		/// </summary>
		static IntPtr MESSAGES_jfieldId;

		[Register ("MESSAGES")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Messages {
			get {
				if (MESSAGES_jfieldId == IntPtr.Zero)
					MESSAGES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MESSAGES", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, MESSAGES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for NOTES; zero until Notes is first read.
		/// </summary>
		static IntPtr NOTES_jfieldId;

		[Register ("NOTES")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Notes {
			get {
				if (NOTES_jfieldId == IntPtr.Zero)
					NOTES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOTES", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, NOTES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for NOTIFICATIONS, a separate Java constant from NOTIFY with its own
		/// lookup.
		/// </summary>
		static IntPtr NOTIFICATIONS_jfieldId;

		[Register ("NOTIFICATIONS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Notifications {
			get {
				if (NOTIFICATIONS_jfieldId == IntPtr.Zero)
					NOTIFICATIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOTIFICATIONS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, NOTIFICATIONS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for NOTIFY, distinct from the NOTIFICATIONS cache above.
		/// </summary>
		static IntPtr NOTIFY_jfieldId;

		[Register ("NOTIFY")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Notify {
			get {
				if (NOTIFY_jfieldId == IntPtr.Zero)
					NOTIFY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOTIFY", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, NOTIFY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for OFFLINE, filled lazily by the Offline getter.
		/// </summary>
		static IntPtr OFFLINE_jfieldId;

		[Register ("OFFLINE")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Offline {
			get {
				if (OFFLINE_jfieldId == IntPtr.Zero)
					OFFLINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OFFLINE", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, OFFLINE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for PAGES; zero until Pages is first read.
		/// </summary>
		static IntPtr PAGES_jfieldId;

		[Register ("PAGES")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Pages {
			get {
				if (PAGES_jfieldId == IntPtr.Zero)
					PAGES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAGES", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, PAGES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for PHONE, set on the first Phone read.
		/// </summary>
		static IntPtr PHONE_jfieldId;

		[Register ("PHONE")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Phone {
			get {
				if (PHONE_jfieldId == IntPtr.Zero)
					PHONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PHONE", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, PHONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for PHOTOS, filled lazily by the Photos getter.
		/// </summary>
		static IntPtr PHOTOS_jfieldId;

		[Register ("PHOTOS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Photos {
			get {
				if (PHOTOS_jfieldId == IntPtr.Zero)
					PHOTOS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PHOTOS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, PHOTOS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for STATS, a separate constant from STATUS below.
		/// </summary>
		static IntPtr STATS_jfieldId;

		[Register ("STATS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Stats {
			get {
				if (STATS_jfieldId == IntPtr.Zero)
					STATS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, STATS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for STATUS, distinct from the STATS cache above.
		/// </summary>
		static IntPtr STATUS_jfieldId;

		[Register ("STATUS")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Status {
			get {
				if (STATUS_jfieldId == IntPtr.Zero)
					STATUS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, STATUS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for STORIES; zero until Stories is first read.
		/// </summary>
		static IntPtr STORIES_jfieldId;

		[Register ("STORIES")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Stories {
			get {
				if (STORIES_jfieldId == IntPtr.Zero)
					STORIES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STORIES", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, STORIES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for VIDEO, set on the first Video read.
		/// </summary>
		static IntPtr VIDEO_jfieldId;

		[Register ("VIDEO")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Video {
			get {
				if (VIDEO_jfieldId == IntPtr.Zero)
					VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, VIDEO_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for WALL, filled lazily by the Wall getter.
		/// </summary>
		static IntPtr WALL_jfieldId;

		[Register ("WALL")]
		public static global::Com.VK.Api.Sdk.Auth.VKScope Wall {
			get {
				if (WALL_jfieldId == IntPtr.Zero)
					WALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WALL", "Lcom/vk/api/sdk/auth/VKScope;");
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.GetStaticObjectField (class_ref, WALL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached Java class handle, declared new so it hides the base binding's own handle.
		/// FindClass fills it on the first class_ref read and returns it on later reads.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/auth/VKScope", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this binding's Java class and managed type to
		/// compare against when it resolves calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKScope); }
		}

		/// <summary>
		/// Used by GetObject to wrap an existing Java reference. The transfer value tells the base
		/// class whether to take over that reference or copy it.
		/// </summary>
		internal VKScope (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for the static valueOf, set on the first ValueOf call.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKScope']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/vk/api/sdk/auth/VKScope;", "")]
		public static unsafe global::Com.VK.Api.Sdk.Auth.VKScope ValueOf (string value)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/vk/api/sdk/auth/VKScope;");
			// The managed string is copied into a new Java string whose local reference must be
			// freed. The finally block deletes it even when the Java call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// A one-slot argument array on the stack carries the Java string into the static
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				// The Java enum's valueOf matches names exactly. For example, "WALL" yields the
				// Wall constant, while "wall" or an unknown name makes the Java call throw.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Auth.VKScope> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/class[@name='VKScope']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/vk/api/sdk/auth/VKScope;", "")]
		public static unsafe global::Com.VK.Api.Sdk.Auth.VKScope[] Values ()
		{
			// Method ID for values(), looked up once and reused on later calls.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/vk/api/sdk/auth/VKScope;");
			try {
				// TransferLocalRef hands the returned Java array reference to GetArray, which
				// builds the managed VKScope[] from it.
				return (global::Com.VK.Api.Sdk.Auth.VKScope[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.VK.Api.Sdk.Auth.VKScope));
			} finally {
			}
		}

	}
}
