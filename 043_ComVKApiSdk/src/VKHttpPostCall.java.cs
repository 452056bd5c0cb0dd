/*
 * Exposes a Java HTTP POST call object and its chained Builder to .NET code through JNI. Every
 * getter looks up its Java method ID once, keeps it in a static field, and calls the matching Java
 * getter on the wrapped instance, converting strings, maps and primitives on return. Builder
 * setters turn .NET values into JNI arguments, call the Java setter, release any temporary
 * references, and wrap the returned Builder so calls can be chained before Build returns a
 * VKHttpPostCall. Each virtual Builder method also has a static n_ callback and a handler that
 * creates a cached delegate for it, so Java can call into a managed override. The GetType() ==
 * ThresholdType check then picks a virtual or non-virtual Java call, so an override that calls its
 * base does not loop back into itself.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/VKHttpPostCall", DoNotGenerateAcw=true)]
	public class VKHttpPostCall : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it and stays IntPtr.Zero
		/// until then. The new modifier hides the base class field of the same name, so this type
		/// keeps its own cache.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name and passes java_class_handle by ref, so the
		/// lookup runs on first use and later reads return the stored reference. Every method ID
		/// lookup in this class goes through it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/VKHttpPostCall", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper binds. Together with
		/// ThresholdType it decides whether an instance is exactly this type or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The .NET type paired with ThresholdClass. An instance whose GetType() differs from this
		/// value is a managed subclass with its own Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKHttpPostCall); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected VKHttpPostCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the Java constructor that takes a Builder. IntPtr.Zero means it
		/// has not been looked up yet.
		/// </summary>
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_Builder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/constructor[@name='VKHttpPostCall' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall.Builder']]"
		[Register (".ctor", "(Lcom/vk/api/sdk/VKHttpPostCall$Builder;)V", "")]
		protected unsafe VKHttpPostCall (global::Com.VK.Api.Sdk.VKHttpPostCall.Builder b) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side created the object first and the runtime is
			// attaching this wrapper to it, so no second Java instance may be made.
			if (Handle != IntPtr.Zero)
				return;

			// The single JNI argument lives on the stack. The JValue carries only b's Java handle,
			// not the managed object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (b);
			// A managed subclass has its own Java class, so it is created from GetType() using the
			// signature string. The cached ID belongs only to the base Java class and is not used
			// for it.
			if (GetType () != typeof (VKHttpPostCall)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/VKHttpPostCall$Builder;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/VKHttpPostCall$Builder;)V", __args);
				return;
			}

			// Looks up the constructor ID on first use and reuses it for every later instance.
			if (id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_Builder_ == IntPtr.Zero)
				id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_Builder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKHttpPostCall$Builder;)V");
			// Creation is split into an allocate step and an initialize step. TransferLocalRef
			// lets SetHandle take over the local reference that StartCreateInstance returns.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_Builder_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_Builder_, __args);

			// Keeps b reachable until the Java constructor has finished. The JNI call saw only b's
			// raw handle, and the garbage collector cannot see that use.
			global::System.GC.KeepAlive (b);
		}

		/// <summary>
		/// Cached ID for isAwaitNetwork. Every getter in this file keeps its own ID in its own
		/// static field in the same way.
		/// </summary>
		static IntPtr id_isAwaitNetwork;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/method[@name='isAwaitNetwork' and count(parameter)=0]"
		public bool IsAwaitNetwork {
			[Register ("isAwaitNetwork", "()Z", "")]
			get {
				if (id_isAwaitNetwork == IntPtr.Zero)
					id_isAwaitNetwork = JNIEnv.GetMethodID (class_ref, "isAwaitNetwork", "()Z");
				// These getters are not virtual in .NET, so no subclass check is made. A plain
				// virtual JNI call lets the Java object's own dispatch choose the implementation.
				return JNIEnv.CallBooleanMethod (Handle, id_isAwaitNetwork);
			}
		}

		/// <summary>
		/// Cached ID for isMultipart, filled on the first read of IsMultipart.
		/// </summary>
		static IntPtr id_isMultipart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/method[@name='isMultipart' and count(parameter)=0]"
		public bool IsMultipart {
			[Register ("isMultipart", "()Z", "")]
			get {
				if (id_isMultipart == IntPtr.Zero)
					id_isMultipart = JNIEnv.GetMethodID (class_ref, "isMultipart", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isMultipart);
			}
		}

		/// <summary>
		/// Cached ID for getParts.
		/// </summary>
		static IntPtr id_getParts;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/method[@name='getParts' and count(parameter)=0]"
		public global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry> Parts {
			[Register ("getParts", "()Ljava/util/Map;", "")]
			get {
				if (id_getParts == IntPtr.Zero)
					id_getParts = JNIEnv.GetMethodID (class_ref, "getParts", "()Ljava/util/Map;");
				// Wraps the returned java.util.Map as a dictionary keyed by string.
				// TransferLocalRef hands the call's local reference to the wrapper, so no
				// DeleteLocalRef is needed here.
				return global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParts), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for getRetryCount.
		/// </summary>
		static IntPtr id_getRetryCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/method[@name='getRetryCount' and count(parameter)=0]"
		public int RetryCount {
			[Register ("getRetryCount", "()I", "")]
			get {
				if (id_getRetryCount == IntPtr.Zero)
					id_getRetryCount = JNIEnv.GetMethodID (class_ref, "getRetryCount", "()I");
				// The Java int comes back unchanged as a 32-bit .NET int.
				return JNIEnv.CallIntMethod (Handle, id_getRetryCount);
			}
		}

		/// <summary>
		/// Cached ID for getTimeoutMs.
		/// </summary>
		static IntPtr id_getTimeoutMs;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/method[@name='getTimeoutMs' and count(parameter)=0]"
		public long TimeoutMs {
			[Register ("getTimeoutMs", "()J", "")]
			get {
				if (id_getTimeoutMs == IntPtr.Zero)
					id_getTimeoutMs = JNIEnv.GetMethodID (class_ref, "getTimeoutMs", "()J");
				// The Java long maps directly to a 64-bit .NET long, and the value is not
				// converted here.
				return JNIEnv.CallLongMethod (Handle, id_getTimeoutMs);
			}
		}

		/// <summary>
		/// Cached ID for getUrl.
		/// </summary>
		static IntPtr id_getUrl;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall']/method[@name='getUrl' and count(parameter)=0]"
		public string Url {
			[Register ("getUrl", "()Ljava/lang/String;", "")]
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				// Copies the Java string into a .NET string. Through TransferLocalRef, the local
				// reference returned by the call is released afterwards.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']"
		[global::Android.Runtime.Register ("com/vk/api/sdk/VKHttpPostCall$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder keeps its own class cache, separate from the outer class's field, because it
			/// binds the different Java class VKHttpPostCall$Builder.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested Java class. All of Builder's method IDs come from this
			/// reference, because JNI method IDs are tied to the class they were looked up on.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/vk/api/sdk/VKHttpPostCall$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// These two overrides identify the Java Builder class and its .NET type. Every virtual
			/// Builder method below uses them to make its virtual or non-virtual choice.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (VKHttpPostCall.Builder); }
			}

			/// <summary>
			/// Wraps an existing Java Builder. The runtime uses it, for example, when a Java method
			/// returns a Builder that has no managed wrapper yet.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the Java no-argument constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/constructor[@name='VKHttpPostCall.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early exit as the outer constructor: an instance created from Java already
				// has a handle.
				if (Handle != IntPtr.Zero)
					return;

				// A subclass is created through its own Java class using only the "()V" signature
				// string.
				if (GetType () != typeof (Builder)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The ID is fetched once and then reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The new local reference is handed to SetHandle. No arguments are passed, so
				// there is nothing to keep alive afterwards.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// The Builder getters call the Java Builder instance through Builder's own class
			/// reference. Their method IDs are kept apart from the outer class's IDs of the same
			/// name.
			/// </summary>
			static IntPtr id_isAwaitNetwork;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='isAwaitNetwork' and count(parameter)=0]"
			public bool IsAwaitNetwork {
				[Register ("isAwaitNetwork", "()Z", "")]
				get {
					if (id_isAwaitNetwork == IntPtr.Zero)
						id_isAwaitNetwork = JNIEnv.GetMethodID (class_ref, "isAwaitNetwork", "()Z");
					return JNIEnv.CallBooleanMethod (Handle, id_isAwaitNetwork);
				}
			}

			static IntPtr id_isMultipart;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='isMultipart' and count(parameter)=0]"
			public bool IsMultipart {
				[Register ("isMultipart", "()Z", "")]
				get {
					if (id_isMultipart == IntPtr.Zero)
						id_isMultipart = JNIEnv.GetMethodID (class_ref, "isMultipart", "()Z");
					return JNIEnv.CallBooleanMethod (Handle, id_isMultipart);
				}
			}

			/// <summary>
			/// Cached ID for the Builder's getParts.
			/// </summary>
			static IntPtr id_getParts;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='getParts' and count(parameter)=0]"
			public global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry> Parts {
				[Register ("getParts", "()Ljava/util/Map;", "")]
				get {
					if (id_getParts == IntPtr.Zero)
						id_getParts = JNIEnv.GetMethodID (class_ref, "getParts", "()Ljava/util/Map;");
					// Uses the same map wrapping and reference transfer as the outer Parts getter.
					return global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParts), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getRetryCount;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='getRetryCount' and count(parameter)=0]"
			public int RetryCount {
				[Register ("getRetryCount", "()I", "")]
				get {
					if (id_getRetryCount == IntPtr.Zero)
						id_getRetryCount = JNIEnv.GetMethodID (class_ref, "getRetryCount", "()I");
					return JNIEnv.CallIntMethod (Handle, id_getRetryCount);
				}
			}

			static IntPtr id_getTimeoutMs;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='getTimeoutMs' and count(parameter)=0]"
			public long TimeoutMs {
				[Register ("getTimeoutMs", "()J", "")]
				get {
					if (id_getTimeoutMs == IntPtr.Zero)
						id_getTimeoutMs = JNIEnv.GetMethodID (class_ref, "getTimeoutMs", "()J");
					return JNIEnv.CallLongMethod (Handle, id_getTimeoutMs);
				}
			}

			/// <summary>
			/// Cached ID for the Builder's getUrl. Its result is converted exactly like the outer
			/// Url.
			/// </summary>
			static IntPtr id_getUrl;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='getUrl' and count(parameter)=0]"
			public string Url {
				[Register ("getUrl", "()Ljava/lang/String;", "")]
				get {
					if (id_getUrl == IntPtr.Zero)
						id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Holds the delegate Java calls when a managed subclass overrides Args(string, Uri).
			/// It is created once and then reused.
			/// </summary>
			static Delegate cb_args_Ljava_lang_String_Landroid_net_Uri_;
			#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on Args names this method, so the runtime calls it when it
			/// registers native methods for a managed subclass. JNINativeWrapper.CreateDelegate
			/// wraps the n_ method in a delegate that the runtime can register.
			/// </summary>
			static Delegate GetArgs_Ljava_lang_String_Landroid_net_Uri_Handler ()
			{
				if (cb_args_Ljava_lang_String_Landroid_net_Uri_ == null)
					cb_args_Ljava_lang_String_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Args_Ljava_lang_String_Landroid_net_Uri_);
				return cb_args_Ljava_lang_String_Landroid_net_Uri_;
			}

			/// <summary>
			/// Entry point from Java into .NET. It finds the managed Builder for the Java this
			/// pointer and converts the JNI arguments. It then calls the virtual Args, so a managed
			/// override runs, and returns the result to Java as a local reference.
			/// </summary>
			static IntPtr n_Args_Ljava_lang_String_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_fileUri)
			{
				// DoNotTransfer is used because these references belong to the Java caller's
				// frame, and the wrapper must not delete them.
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				global::Android.Net.Uri? fileUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_fileUri, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle gives Java its own local reference to the returned Builder,
				// which Java receives as the native method's result.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Args (key!, fileUri!));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID of the two-argument args(String, Uri) overload. Each overload needs its
			/// own ID, because JNI looks methods up by name and signature together.
			/// </summary>
			static IntPtr id_args_Ljava_lang_String_Landroid_net_Uri_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='args' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.net.Uri']]"
			[Register ("args", "(Ljava/lang/String;Landroid/net/Uri;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetArgs_Ljava_lang_String_Landroid_net_Uri_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder Args (string key, global::Android.Net.Uri fileUri)
			{
				if (id_args_Ljava_lang_String_Landroid_net_Uri_ == IntPtr.Zero)
					id_args_Ljava_lang_String_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/lang/String;Landroid/net/Uri;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				// Creates a Java string local reference for key. The finally block deletes it even
				// if the Java call throws.
				IntPtr native_key = JNIEnv.NewString (key);
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __ret;
				try {
					// fileUri is passed as its existing Java handle, so only key needs a new
					// reference.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_key);
					__args [1] = new JValue (fileUri);
					// When this object is exactly a Builder, a normal virtual call is used. For a
					// managed subclass, the Java object's args calls back into the managed
					// override. A virtual call made from that override's base call would re-enter
					// it, so the non-virtual call runs the Java Builder's own args instead.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_args_Ljava_lang_String_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef)!;
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/lang/String;Landroid/net/Uri;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the string created for key whether the call succeeded or threw.
					JNIEnv.DeleteLocalRef (native_key);
				}
				// Keeps fileUri alive until the call has finished, because the JValue held only
				// its handle.
				global::System.GC.KeepAlive (fileUri);
				return __ret;
			}

			/// <summary>
			/// Callback delegate for the three-argument Args overload, cached like the two-argument
			/// one.
			/// </summary>
			static Delegate cb_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetArgs_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_Handler ()
			{
				if (cb_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_ == null)
					cb_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_);
				return cb_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_;
			}

			/// <summary>
			/// Follows the same path as the two-argument callback, with fileName converted from a
			/// Java string as well before the managed override is called.
			/// </summary>
			static IntPtr n_Args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_fileUri, IntPtr native_fileName)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				global::Android.Net.Uri? fileUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_fileUri, JniHandleOwnership.DoNotTransfer)!;
				string? fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Args (key!, fileUri!, fileName));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID of the args(String, Uri, String) overload.
			/// </summary>
			static IntPtr id_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='args' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='java.lang.String']]"
			[Register ("args", "(Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetArgs_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder Args (string key, global::Android.Net.Uri fileUri, string fileName)
			{
				if (id_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_ == IntPtr.Zero)
					id_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				IntPtr native_key = JNIEnv.NewString (key);
				// Both strings get their own local references, and the finally block deletes both
				// of them. fileUri again needs none.
				IntPtr native_fileName = JNIEnv.NewString (fileName);
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __ret;
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_key);
					__args [1] = new JValue (fileUri);
					__args [2] = new JValue (native_fileName);
					// Uses the same virtual or non-virtual choice as the two-argument overload,
					// with three JNI arguments.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_args_Ljava_lang_String_Landroid_net_Uri_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/lang/String;Landroid/net/Uri;Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					JNIEnv.DeleteLocalRef (native_fileName);
				}
				// Keeps fileUri reachable through the JNI call, as in the two-argument overload.
				global::System.GC.KeepAlive (fileUri);
				return __ret;
			}

			/// <summary>
			/// Callback delegate for Args(string, string).
			/// </summary>
			static Delegate cb_args_Ljava_lang_String_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetArgs_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_args_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_args_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Args_Ljava_lang_String_Ljava_lang_String_);
				return cb_args_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts both Java strings to .NET strings and then calls the managed Args, so an
			/// override receives ordinary strings.
			/// </summary>
			static IntPtr n_Args_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Args (key!, value!));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID of the args(String, String) overload.
			/// </summary>
			static IntPtr id_args_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='args' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("args", "(Ljava/lang/String;Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetArgs_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder Args (string key, string value)
			{
				if (id_args_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_args_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/lang/String;Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				IntPtr native_key = JNIEnv.NewString (key);
				IntPtr native_value = JNIEnv.NewString (value);
				// This overload returns from inside the try. The finally block therefore deletes
				// the two string references only after the Java call has returned and its result
				// has been wrapped.
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_key);
					__args [1] = new JValue (native_value);
					global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_args_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/lang/String;Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Callback delegate for AwaitNetwork. The Java boolean arrives already marshalled as a
			/// .NET bool.
			/// </summary>
			static Delegate cb_awaitNetwork_Z;
			#pragma warning disable 0169
			static Delegate GetAwaitNetwork_ZHandler ()
			{
				if (cb_awaitNetwork_Z == null)
					cb_awaitNetwork_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_AwaitNetwork_Z);
				return cb_awaitNetwork_Z;
			}

			/// <summary>
			/// Lets Java reach a managed override of AwaitNetwork and returns the resulting Builder
			/// as a local reference.
			/// </summary>
			static IntPtr n_AwaitNetwork_Z (IntPtr jnienv, IntPtr native__this, bool isAwaitNetwork)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AwaitNetwork (isAwaitNetwork));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID for awaitNetwork(boolean).
			/// </summary>
			static IntPtr id_awaitNetwork_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='awaitNetwork' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("awaitNetwork", "(Z)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetAwaitNetwork_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder AwaitNetwork (bool isAwaitNetwork)
			{
				if (id_awaitNetwork_Z == IntPtr.Zero)
					id_awaitNetwork_Z = JNIEnv.GetMethodID (class_ref, "awaitNetwork", "(Z)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				// A boolean argument needs no JNI reference, so there is nothing to free and no
				// try/finally.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (isAwaitNetwork);
				// Makes the same virtual or non-virtual choice as Args, so a subclass's base call
				// reaches the Java Builder's own awaitNetwork.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_awaitNetwork_Z, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "awaitNetwork", "(Z)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Callback delegate for Build.
			/// </summary>
			static Delegate cb_build;
			#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Lets Java invoke a managed override of Build. The VKHttpPostCall it returns is
			/// handed back as a local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build ());
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID for build.
			/// </summary>
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/vk/api/sdk/VKHttpPostCall;", "GetBuildHandler")]
			public virtual global::Com.VK.Api.Sdk.VKHttpPostCall Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/vk/api/sdk/VKHttpPostCall;");
				// Build takes no arguments, so none are passed. The returned local reference
				// becomes a VKHttpPostCall wrapper, which takes it over through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/vk/api/sdk/VKHttpPostCall;")), JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Callback delegate for Multipart.
			/// </summary>
			static Delegate cb_multipart_Z;
			#pragma warning disable 0169
			static Delegate GetMultipart_ZHandler ()
			{
				if (cb_multipart_Z == null)
					cb_multipart_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Multipart_Z);
				return cb_multipart_Z;
			}

			/// <summary>
			/// Passes the Java boolean straight to the managed Multipart and returns its Builder to
			/// Java.
			/// </summary>
			static IntPtr n_Multipart_Z (IntPtr jnienv, IntPtr native__this, bool multipart)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Multipart (multipart));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID for multipart(boolean).
			/// </summary>
			static IntPtr id_multipart_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='multipart' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("multipart", "(Z)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetMultipart_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder Multipart (bool multipart)
			{
				if (id_multipart_Z == IntPtr.Zero)
					id_multipart_Z = JNIEnv.GetMethodID (class_ref, "multipart", "(Z)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				// Like AwaitNetwork, a primitive argument needs no reference cleanup.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (multipart);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_multipart_Z, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "multipart", "(Z)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Callback delegate for InvokeParts, which binds the Java method parts(Map).
			/// </summary>
			static Delegate cb_parts_Ljava_util_Map_;
			#pragma warning disable 0169
			static Delegate GetInvokeParts_Ljava_util_Map_Handler ()
			{
				if (cb_parts_Ljava_util_Map_ == null)
					cb_parts_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeParts_Ljava_util_Map_);
				return cb_parts_Ljava_util_Map_;
			}

			/// <summary>
			/// Bridges a Java call of parts(Map) to a managed override of InvokeParts.
			/// </summary>
			static IntPtr n_InvokeParts_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parts)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The incoming java.util.Map is wrapped as a dictionary without taking over its
				// reference, because that reference belongs to the Java caller.
				global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>? parts = global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.FromJniHandle (native_parts, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InvokeParts (parts!));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID for parts(Map).
			/// </summary>
			static IntPtr id_parts_Ljava_util_Map_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='parts' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.vk.api.sdk.internal.IHttpMultipartEntry&gt;']]"
			[Register ("parts", "(Ljava/util/Map;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetInvokeParts_Ljava_util_Map_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder InvokeParts (global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry> parts)
			{
				if (id_parts_Ljava_util_Map_ == IntPtr.Zero)
					id_parts_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "parts", "(Ljava/util/Map;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				// Turns the .NET dictionary into a Java Map local reference that the Java parts
				// method accepts. The finally block releases it.
				IntPtr native_parts = global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.ToLocalJniHandle (parts);
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __ret;
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_parts);
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_parts_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef)!;
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parts", "(Ljava/util/Map;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deletes the Map reference after the call, whether or not the call threw.
					JNIEnv.DeleteLocalRef (native_parts);
				}
				// Keeps the managed dictionary reachable until the Java call has returned.
				global::System.GC.KeepAlive (parts);
				return __ret;
			}

			/// <summary>
			/// Callback delegate for InvokeRetryCount, which binds Java retryCount(int).
			/// </summary>
			static Delegate cb_retryCount_I;
			#pragma warning disable 0169
			static Delegate GetInvokeRetryCount_IHandler ()
			{
				if (cb_retryCount_I == null)
					cb_retryCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InvokeRetryCount_I);
				return cb_retryCount_I;
			}

			/// <summary>
			/// count arrives as a .NET int and is passed unchanged to the managed InvokeRetryCount.
			/// </summary>
			static IntPtr n_InvokeRetryCount_I (IntPtr jnienv, IntPtr native__this, int count)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InvokeRetryCount (count));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID for retryCount(int).
			/// </summary>
			static IntPtr id_retryCount_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='retryCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("retryCount", "(I)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetInvokeRetryCount_IHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder InvokeRetryCount (int count)
			{
				if (id_retryCount_I == IntPtr.Zero)
					id_retryCount_I = JNIEnv.GetMethodID (class_ref, "retryCount", "(I)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				// No range check is made here. count goes to Java as given, so Java's retryCount
				// decides how values such as 0 or a negative number are handled.
				__args [0] = new JValue (count);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_retryCount_I, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "retryCount", "(I)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Callback delegate for Timeout.
			/// </summary>
			static Delegate cb_timeout_J;
			#pragma warning disable 0169
			static Delegate GetTimeout_JHandler ()
			{
				if (cb_timeout_J == null)
					cb_timeout_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Timeout_J);
				return cb_timeout_J;
			}

			/// <summary>
			/// Forwards the Java long to the managed Timeout and returns its Builder to Java.
			/// </summary>
			static IntPtr n_Timeout_J (IntPtr jnienv, IntPtr native__this, long timeout)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Timeout (timeout));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached ID for timeout(long).
			/// </summary>
			static IntPtr id_timeout_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='timeout' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("timeout", "(J)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetTimeout_JHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder Timeout (long timeout)
			{
				if (id_timeout_J == IntPtr.Zero)
					id_timeout_J = JNIEnv.GetMethodID (class_ref, "timeout", "(J)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				// timeout is sent as a Java long, and its unit is not converted here.
				__args [0] = new JValue (timeout);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_timeout_J, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "timeout", "(J)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Callback delegate for InvokeUrl.
			/// </summary>
			static Delegate cb_url_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetInvokeUrl_Ljava_lang_String_Handler ()
			{
				if (cb_url_Ljava_lang_String_ == null)
					cb_url_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeUrl_Ljava_lang_String_);
				return cb_url_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string and calls the managed InvokeUrl, so an override receives a
			/// .NET string.
			/// </summary>
			static IntPtr n_InvokeUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InvokeUrl (url!));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// The Builder also has a Url property, so this binding of Java url(String) is named
			/// InvokeUrl. C# cannot declare a method named Url next to that property.
			/// </summary>
			static IntPtr id_url_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKHttpPostCall.Builder']/method[@name='url' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("url", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;", "GetInvokeUrl_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKHttpPostCall.Builder InvokeUrl (string url)
			{
				if (id_url_Ljava_lang_String_ == IntPtr.Zero)
					id_url_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "url", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;");
				// Creates a Java copy of url as a local reference, which the finally block
				// deletes.
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_url);
					global::Com.VK.Api.Sdk.VKHttpPostCall.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallObjectMethod  (Handle, id_url_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKHttpPostCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "url", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKHttpPostCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef)!;
					return __ret;
				} finally {
					// Runs after the result has been wrapped and returned, and frees the Java
					// string created for url.
					JNIEnv.DeleteLocalRef (native_url);
				}
			}

		}
	}
}
