/*
 * Exposes a Java POST call class and its nested builder to .NET through JNI, so managed code can
 * configure a call on the builder, build it, and read back its URL, timeout, multipart flag and
 * parts. Every member looks up its Java method ID on first use, caches it in a static field, and
 * then invokes the Java method on the wrapper's Handle. Builder setters return the builder that
 * Java hands back, which allows chained configuration before Build. Constructors allocate a Java
 * peer only when the wrapper has no handle yet, and use the subclass's own Java type for managed
 * subclasses.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Okhttp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/okhttp/OkHttpPostCall", DoNotGenerateAcw=true)]
	public class OkHttpPostCall : global::Java.Lang.Object {


		/// <summary>
		/// Managed wrapper for the Java builder. Its fluent methods forward each value to the Java
		/// object, and Build produces the OkHttpPostCall wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("com/vk/api/sdk/okhttp/OkHttpPostCall$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {


			/// <summary>
			/// Cached JNI class handle. FindClass fills it through the ref argument on the first
			/// lookup and reuses it afterwards.
			/// </summary>
			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/vk/api/sdk/okhttp/OkHttpPostCall$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Build compares ThresholdType with GetType to choose between a virtual and a
			/// nonvirtual Java call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java reference; transfer tells the base class whether it now owns
			/// that reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/constructor[@name='OkHttpPostCall.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is nonzero here only when the runtime has already attached a Java object
				// to this wrapper, so creating another Java instance would leave two peers.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass gets a Java object of its own Java type, looked up from
					// GetType, so Java calls can reach its overrides.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// StartCreateInstance only allocates the object; this step runs the Java
						// no-argument constructor on it.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// The constructor ID is resolved once and reused by every later construction
					// of a plain Builder.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Cached method ID of the Java no-argument constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='isMultipart' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isMultipart", "()Z", "")]
			public bool IsMultipart {
				get {
					// The method ID stays zero until the first read and is reused on every later
					// read.
					if (id_isMultipart == IntPtr.Zero)
						id_isMultipart = JNIEnv.GetMethodID (class_ref, "isMultipart", "()Z");
					// Each read asks the Java object; no value is held on the managed side.
					return JNIEnv.CallBooleanMethod (Handle, id_isMultipart);
				}
			}

			static IntPtr id_isMultipart;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='getParts' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getParts", "()Ljava/util/Map;", "")]
			public global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry> Parts {
				get {
					if (id_getParts == IntPtr.Zero)
						id_getParts = JNIEnv.GetMethodID (class_ref, "getParts", "()Ljava/util/Map;");
					// TransferLocalRef lets the dictionary wrapper take over the local reference
					// that the Java call returned.
					return global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParts), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getParts;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='getTimeoutMs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTimeoutMs", "()J", "")]
			public unsafe long TimeoutMs {
				get {
					if (id_getTimeoutMs == IntPtr.Zero)
						id_getTimeoutMs = JNIEnv.GetMethodID (class_ref, "getTimeoutMs", "()J");
					// Returns the Java long unchanged, so the value is whatever unit the Java
					// getter reports.
					return JNIEnv.CallLongMethod (Handle, id_getTimeoutMs);
				}
				[global::Android.Runtime.Register ("setTimeoutMs", "(J)V", "")]
				set {
					// The setter caches its own method ID, separate from the getter's.
					if (id_setTimeoutMs_J == IntPtr.Zero)
						id_setTimeoutMs_J = JNIEnv.GetMethodID (class_ref, "setTimeoutMs", "(J)V");
					// A one-element argument array on the stack holds the long for the JNI call
					// and needs no heap allocation.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod (Handle, id_setTimeoutMs_J, __args);
				}
			}

			static IntPtr id_getTimeoutMs;
			static IntPtr id_setTimeoutMs_J;

			/// <summary>
			/// Cached method ID for getUrl, shared by every Builder read of Url.
			/// </summary>
			static IntPtr id_getUrl;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='getUrl' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "")]
			public string Url {
				get {
					if (id_getUrl == IntPtr.Zero)
						id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
					// GetString turns the returned Java string into a .NET string and releases the
					// local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
				}
			}
#pragma warning restore 169

			/// <summary>
			/// Cached delegate that lets Java call back into a managed override of Build. The
			/// Register attribute on Build names GetBuildHandler as the way to obtain it.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 169
			/// <summary>
			/// Creates the native wrapper delegate on the first request and returns the same
			/// instance afterwards.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Entry point for calls from Java. It finds the managed wrapper for the Java object
			/// without taking ownership of the caller's reference, runs Build (which may be
			/// overridden), and returns the result as a fresh local reference for Java to consume.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 169

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/vk/api/sdk/okhttp/OkHttpPostCall;", "GetBuildHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall Build ()
			{
				// Method ID for the virtual call path, resolved on the first call.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/vk/api/sdk/okhttp/OkHttpPostCall;");
				// For a plain Builder, a normal virtual call runs the Java build. For a managed
				// subclass, a nonvirtual call targets the base Java implementation, because a
				// virtual call would dispatch back through n_Build into the override and could
				// recurse. The nonvirtual path looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/vk/api/sdk/okhttp/OkHttpPostCall;")), JniHandleOwnership.TransferLocalRef)!;
			}

			static IntPtr id_multipart_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='multipart' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("multipart", "(Z)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;", "")]
			public unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder Multipart (bool multipart)
			{
				// Method ID resolved once for the boolean multipart setter.
				if (id_multipart_Z == IntPtr.Zero)
					id_multipart_Z = JNIEnv.GetMethodID (class_ref, "multipart", "(Z)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				// The bool is packed into a JValue for the JNI call.
				__args [0] = new JValue (multipart);
				// Wraps the builder that the Java method returns, taking over its local reference,
				// so calls can be chained.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_multipart_Z, __args), JniHandleOwnership.TransferLocalRef)!;
			}

			static IntPtr id_parts_Ljava_util_Map_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='parts' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.vk.api.sdk.internal.HttpMultipartEntry&gt;']]"
			[global::Android.Runtime.Register ("parts", "(Ljava/util/Map;)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;", "")]
			public unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder InvokeParts (global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>? parts)
			{
				// Method ID resolved once for the parts setter.
				if (id_parts_Ljava_util_Map_ == IntPtr.Zero)
					id_parts_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "parts", "(Ljava/util/Map;)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;");
				// Converts the managed dictionary into a Java map local reference passed as the
				// single argument.
				IntPtr native_parts = global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.ToLocalJniHandle (parts);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_parts);
					global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder __result = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_parts_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef)!;
					return __result;
				} finally {
					// The temporary map reference is deleted in finally, so it is freed even if
					// the Java call throws.
					JNIEnv.DeleteLocalRef (native_parts);
					// Keeps the managed dictionary reachable until the Java call has finished with
					// the converted map.
					GC.KeepAlive (parts);
				}
			}

			static IntPtr id_timeout_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='timeout' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("timeout", "(J)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;", "")]
			public unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder Timeout (long timeout)
			{
				// Method ID resolved once for the timeout setter.
				if (id_timeout_J == IntPtr.Zero)
					id_timeout_J = JNIEnv.GetMethodID (class_ref, "timeout", "(J)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				// The long is passed as is; no unit conversion happens on the managed side.
				__args [0] = new JValue (timeout);
				return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_timeout_J, __args), JniHandleOwnership.TransferLocalRef)!;
			}

			static IntPtr id_url_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall.Builder']/method[@name='url' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("url", "(Ljava/lang/String;)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;", "")]
			public unsafe global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder InvokeUrl (string? url)
			{
				// Method ID resolved once for the URL setter.
				if (id_url_Ljava_lang_String_ == IntPtr.Zero)
					id_url_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "url", "(Ljava/lang/String;)Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;");
				// Creates a temporary Java string from the argument for the duration of the call.
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_url);
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_url_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the temporary Java string whether or not the call succeeded.
					JNIEnv.DeleteLocalRef (native_url);
				}
			}


		}
		/// <summary>
		/// Cached JNI class handle for the outer call class, filled on the first class_ref read. It
		/// is internal, so other code in the assembly can reach it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/okhttp/OkHttpPostCall", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this identifies the Java class bound to the exact managed
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OkHttpPostCall); }
		}

		/// <summary>
		/// Wraps an existing Java call object; transfer decides ownership of that reference.
		/// </summary>
		protected OkHttpPostCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/constructor[@name='OkHttpPostCall' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.okhttp.OkHttpPostCall.Builder']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;)V", "")]
		protected unsafe OkHttpPostCall (global::Com.VK.Api.Sdk.Okhttp.OkHttpPostCall.Builder? b)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in Builder: if a Java peer is already attached, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument is prepared before the branch because both creation paths pass the
				// builder to the Java constructor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (b);
				// Subclasses create a Java object of their own Java type using the builder
				// constructor signature.
				if (GetType () != typeof (OkHttpPostCall)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;)V", __args);
					return;
				}

				// Method ID of the builder constructor, resolved on the first plain construction.
				if (id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Builder_ == IntPtr.Zero)
					id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Builder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/okhttp/OkHttpPostCall$Builder;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Builder_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Builder_, __args);
			} finally {
				// Keeps the builder wrapper alive until the Java constructor has used its handle.
				GC.KeepAlive (b);
			}
		}

		static IntPtr id_ctor_Lcom_vk_api_sdk_okhttp_OkHttpPostCall_Builder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/constructor[@name='OkHttpPostCall' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKHttpPostCall']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/vk/api/sdk/VKHttpPostCall;)V", "")]
		public unsafe OkHttpPostCall (global::Com.VK.Api.Sdk.VKHttpPostCall? call)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				// The existing call wrapper is passed to Java through its handle inside the
				// JValue.
				__args [0] = new JValue (call);
				// Managed subclasses are created through their own Java type with the same
				// constructor signature.
				if (GetType () != typeof (OkHttpPostCall)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/VKHttpPostCall;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/VKHttpPostCall;)V", __args);
					return;
				}

				// Method ID of the constructor that copies from an existing call, cached after its
				// first use.
				if (id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_ == IntPtr.Zero)
					id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKHttpPostCall;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_, __args);
			} finally {
				// Keeps the source call wrapper alive until the Java constructor returns.
				GC.KeepAlive (call);
			}
		}
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKHttpPostCall_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/method[@name='isMultipart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isMultipart", "()Z", "")]
		public bool IsMultipart {
			// Read-only view of the built call; unlike Builder, there are no setters here, and
			// every read goes to the Java object.
			get {
				if (id_isMultipart == IntPtr.Zero)
					id_isMultipart = JNIEnv.GetMethodID (class_ref, "isMultipart", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isMultipart);
			}
		}

		static IntPtr id_isMultipart;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/method[@name='getParts' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getParts", "()Ljava/util/Map;", "")]
		public global::System.Collections.Generic.IDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry> Parts {
			get {
				if (id_getParts == IntPtr.Zero)
					id_getParts = JNIEnv.GetMethodID (class_ref, "getParts", "()Ljava/util/Map;");
				// The map wrapper takes over the local reference returned by getParts.
				return global::Android.Runtime.JavaDictionary<string, global::Com.VK.Api.Sdk.Internal.IHttpMultipartEntry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParts), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getParts;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/method[@name='getTimeoutMs' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getTimeoutMs", "()J", "")]
		public long TimeoutMs {
			// Only a getter exists, so the timeout can change only through the builder before
			// Build.
			get {
				if (id_getTimeoutMs == IntPtr.Zero)
					id_getTimeoutMs = JNIEnv.GetMethodID (class_ref, "getTimeoutMs", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getTimeoutMs);
			}
		}

		static IntPtr id_getTimeoutMs;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.okhttp']/class[@name='OkHttpPostCall']/method[@name='getUrl' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "")]
		public string Url {
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				// Converts the Java string and frees its local reference in one step.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 169

		/// <summary>
		/// Cached method ID for getUrl on the outer class. It is separate from Builder's field
		/// because each one is resolved against its own class_ref.
		/// </summary>
		static IntPtr id_getUrl;
	}
}
