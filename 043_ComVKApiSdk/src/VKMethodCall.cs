/*
 * Exposes a Java class and its nested builder to managed code through JNI calls. A caller creates
 * a Builder and configures it with chained setters, each of which calls the matching Java method
 * and wraps the Builder that Java returns. Build then calls the Java build method and wraps the
 * result as a VKMethodCall, whose getters read back the method name, version, arguments, URL,
 * retry count, flags and ignored error codes. Each class keeps its own static Java class handle
 * and method IDs, filled on first use. The setters are virtual and registered with handler
 * methods, so Java can call back into a managed override through the n_ entry points.
 */
using System;
using Android.Runtime;
using Com.VK.Api.Sdk;
using System.Collections.Generic;
using Java.Util;

namespace Com.VK.Api.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']"
	[global::Android.Runtime.Register ("com/vk/api/sdk/VKMethodCall", DoNotGenerateAcw=true)]
	public class VKMethodCall : global::Java.Lang.Object {

		/// <summary>
		/// Filled by FindClass on the first read of class_ref; `new` hides the base class member of
		/// the same name, so this wrapper keeps a class handle separate from its base and from the
		/// nested Builder.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID in VKMethodCall is resolved against this class; passing
		/// java_class_handle by ref lets the first lookup be stored and reused, so later reads skip
		/// the search by name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The string is the JNI internal name, with slashes rather than dots; it must
				// match the Java class exactly or the lookup fails.
				return JNIEnv.FindClass ("com/vk/api/sdk/VKMethodCall", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, ties this wrapper to the Java class
		/// com/vk/api/sdk/VKMethodCall and to typeof(VKMethodCall); the nested Builder uses the
		/// same pair to choose between virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in the constructor below: a mismatch means the object is a
		/// managed subclass and takes the creation path by runtime type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKMethodCall); }
		}

		/// <summary>
		/// Used when an existing Java object handle must be wrapped, for example when a Java method
		/// returns a VKMethodCall; transfer says whether the wrapper takes over the reference it is
		/// given.
		/// </summary>
		protected VKMethodCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID for the Java constructor that takes a Builder; zero until the first
		/// construction of a plain VKMethodCall, and not used on the subclass path.
		/// </summary>
		static IntPtr id_ctor_Lcom_vk_api_sdk_VKMethodCall_Builder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/constructor[@name='VKMethodCall' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.VKMethodCall.Builder']]"
		[Register (".ctor", "(Lcom/vk/api/sdk/VKMethodCall$Builder;)V", "")]
		protected unsafe VKMethodCall (global::Com.VK.Api.Sdk.VKMethodCall.Builder b) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this wrapper, so
			// creating a second Java instance here would give one managed object two Java peers.
			if (Handle != IntPtr.Zero)
				return;

			// One stack slot holds the single constructor argument; stack memory is enough because
			// every JNI call that reads it finishes before the constructor returns.
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the builder's Java handle, which is what the Java constructor
			// receives as its Builder parameter.
			__args [0] = new JValue (b);
			// For a managed subclass the Java object must be an instance of the subclass's own
			// Java peer class, so creation goes by runtime type and signature string instead of
			// the cached ID, which belongs to VKMethodCall itself.
			if (GetType () != typeof (VKMethodCall)) {
				// StartCreateInstance only allocates the Java object; TransferLocalRef makes this
				// wrapper the owner of the local reference it returns.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/api/sdk/VKMethodCall$Builder;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above; splitting allocation
				// and construction means the handle is already attached to this wrapper while the
				// Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/api/sdk/VKMethodCall$Builder;)V", __args);
				return;
			}

			// Resolved once and kept in the static field; zero means not yet looked up.
			if (id_ctor_Lcom_vk_api_sdk_VKMethodCall_Builder_ == IntPtr.Zero)
				id_ctor_Lcom_vk_api_sdk_VKMethodCall_Builder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/api/sdk/VKMethodCall$Builder;)V");
			// Plain VKMethodCall path: allocation and the constructor call use class_ref and the
			// cached ID rather than the runtime type.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_api_sdk_VKMethodCall_Builder_, __args),
					JniHandleOwnership.TransferLocalRef);
			// After this call the wrapper holds a fully constructed Java VKMethodCall built from
			// the given builder.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_api_sdk_VKMethodCall_Builder_, __args);
			// Keeps the builder wrapper reachable until the Java constructor has returned, so the
			// Java handle placed in __args cannot be released by a collection in the middle of the
			// call.
			GC.KeepAlive (b);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getAllowNoAuth' and count(parameter)=0]"
		static IntPtr id_getAllowNoAuth;
		/// <summary>
		/// Reads the Java value on each access; nothing but the method ID is cached on the managed
		/// side, so the result is whatever the Java object reports at that moment.
		/// </summary>
		public bool AllowNoAuth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getAllowNoAuth' and count(parameter)=0]"
			[Register ("getAllowNoAuth", "()Z", "")]
			get {
				// Every getter in this class resolves its method ID lazily like this, on the first
				// read, and reuses it afterwards.
				if (id_getAllowNoAuth == IntPtr.Zero)
					id_getAllowNoAuth = JNIEnv.GetMethodID (class_ref, "getAllowNoAuth", "()Z");
				// A JNI boolean converts straight to a C# bool; no local reference is created, so
				// nothing needs releasing.
				return JNIEnv.CallBooleanMethod (Handle, id_getAllowNoAuth);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getArgs' and count(parameter)=0]"
		static IntPtr id_getArgs;
		/// <summary>
		/// Returns the Java map of call arguments as an IDictionary of string keys and string
		/// values.
		/// </summary>
		public IDictionary<string, string> Args {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getArgs' and count(parameter)=0]"
			[Register ("getArgs", "()Ljava/util/Map;", "")]
			get {
				if (id_getArgs == IntPtr.Zero)
					id_getArgs = JNIEnv.GetMethodID (class_ref, "getArgs", "()Ljava/util/Map;");
				// JavaDictionary wraps the returned Java map; TransferLocalRef hands the local
				// reference to that wrapper, which then owns it.
				return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getArgs), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='isAnonymous' and count(parameter)=0]"
		static IntPtr id_isAnonymous;
		/// <summary>
		/// Reads the Java isAnonymous flag; the Builder sets it through SetAnonymous.
		/// </summary>
		public bool IsAnonymous {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='isAnonymous' and count(parameter)=0]"
			[Register ("isAnonymous", "()Z", "")]
			get {
				if (id_isAnonymous == IntPtr.Zero)
					id_isAnonymous = JNIEnv.GetMethodID (class_ref, "isAnonymous", "()Z");
				// The value comes straight from the Java object with no managed caching.
				return JNIEnv.CallBooleanMethod (Handle, id_isAnonymous);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='isAwaitNetwork' and count(parameter)=0]"
		static IntPtr id_isAwaitNetwork;
		/// <summary>
		/// Reads the Java isAwaitNetwork flag; the Builder sets it through AwaitNetwork.
		/// </summary>
		public bool IsAwaitNetwork {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='isAwaitNetwork' and count(parameter)=0]"
			[Register ("isAwaitNetwork", "()Z", "")]
			get {
				if (id_isAwaitNetwork == IntPtr.Zero)
					id_isAwaitNetwork = JNIEnv.GetMethodID (class_ref, "isAwaitNetwork", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAwaitNetwork);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getMethod' and count(parameter)=0]"
		static IntPtr id_getMethod;
		/// <summary>
		/// Returns the API method name held by the Java object.
		/// </summary>
		public string Method {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getMethod' and count(parameter)=0]"
			[Register ("getMethod", "()Ljava/lang/String;", "")]
			get {
				if (id_getMethod == IntPtr.Zero)
					id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a managed string, and
				// TransferLocalRef lets it release the local reference afterwards, so repeated
				// reads do not pile up references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getRequestUrl' and count(parameter)=0]"
		static IntPtr id_getRequestUrl;
		/// <summary>
		/// Reads the Java getRequestUrl value, which the Builder sets through Url.
		/// </summary>
		public string RequestUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getRequestUrl' and count(parameter)=0]"
			[Register ("getRequestUrl", "()Ljava/lang/String;", "")]
			get {
				if (id_getRequestUrl == IntPtr.Zero)
					id_getRequestUrl = JNIEnv.GetMethodID (class_ref, "getRequestUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRequestUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getRetryCount' and count(parameter)=0]"
		static IntPtr id_getRetryCount;
		/// <summary>
		/// Returns the Java int unchanged; Java int and C# int are both 32-bit signed, so no range
		/// conversion happens.
		/// </summary>
		public int RetryCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getRetryCount' and count(parameter)=0]"
			[Register ("getRetryCount", "()I", "")]
			get {
				if (id_getRetryCount == IntPtr.Zero)
					id_getRetryCount = JNIEnv.GetMethodID (class_ref, "getRetryCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRetryCount);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getSkipValidation' and count(parameter)=0]"
		static IntPtr id_getSkipValidation;
		/// <summary>
		/// Reads the Java skip-validation flag set through the Builder's InvokeSkipValidation.
		/// </summary>
		public bool SkipValidation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getSkipValidation' and count(parameter)=0]"
			[Register ("getSkipValidation", "()Z", "")]
			get {
				if (id_getSkipValidation == IntPtr.Zero)
					id_getSkipValidation = JNIEnv.GetMethodID (class_ref, "getSkipValidation", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getSkipValidation);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getVersion' and count(parameter)=0]"
		static IntPtr id_getVersion;
		/// <summary>
		/// Reads the version string set through the Builder's InvokeVersion.
		/// </summary>
		public string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getIgnoreExecuteErrors' and count(parameter)=0]"
		static IntPtr id_getIgnoreExecuteErrors;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall']/method[@name='getIgnoreExecuteErrors' and count(parameter)=0]"
		[Register ("getIgnoreExecuteErrors", "()[I", "")]
		public int[] GetIgnoreExecuteErrors ()
		{
			// A method rather than a property, because it returns an array; the method ID is
			// cached on first call like the getters above.
			if (id_getIgnoreExecuteErrors == IntPtr.Zero)
				id_getIgnoreExecuteErrors = JNIEnv.GetMethodID (class_ref, "getIgnoreExecuteErrors", "()[I");
			// GetArray builds a managed int[] from the returned Java int array and, with
			// TransferLocalRef, releases the local reference; the cast is needed because GetArray
			// is typed to return a general Array.
			return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getIgnoreExecuteErrors), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		/// <summary>
		/// Wraps the nested Java class com/vk/api/sdk/VKMethodCall$Builder, where the dollar sign
		/// is the JNI form of a nested class; each configuring method returns a Builder, so calls
		/// chain until Build.
		/// </summary>
		[global::Android.Runtime.Register ("com/vk/api/sdk/VKMethodCall$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// The Builder's own Java class handle, separate from the outer class's
			/// java_class_handle; the `new` hides the base class member.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Each Builder method ID is resolved against this class, never against the outer
			/// VKMethodCall class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/vk/api/sdk/VKMethodCall$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by every configuring method and Build: when the runtime type differs from
			/// ThresholdType, the Java method is called non-virtually on this class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// When GetType() equals this type, the object is a plain Builder and Java's normal
			/// virtual dispatch is used.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java Builder handle, for example the one each chained setter gets
			/// back from Java.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached JNI ID of the no-argument Java constructor, used only for plain Builder
			/// instances.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/constructor[@name='VKMethodCall.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means a Java Builder is already attached, so no new Java object
				// is made.
				if (Handle != IntPtr.Zero)
					return;

				// A managed subclass of Builder needs its own Java peer class, so allocation goes
				// by runtime type with the no-argument signature.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object just allocated, after its handle is
					// attached to this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Plain Builder: the constructor ID is resolved once and reused for later
				// instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// After this the wrapper holds a freshly constructed Java Builder with whatever
				// defaults the Java constructor sets.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getAllowNoAuth' and count(parameter)=0]"
			static IntPtr id_getAllowNoAuth;
			/// <summary>
			/// The Builder getters read the values held by the Java builder at the moment of the
			/// call, so they can be checked before Build.
			/// </summary>
			public bool AllowNoAuth {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getAllowNoAuth' and count(parameter)=0]"
				[Register ("getAllowNoAuth", "()Z", "")]
				get {
					if (id_getAllowNoAuth == IntPtr.Zero)
						id_getAllowNoAuth = JNIEnv.GetMethodID (class_ref, "getAllowNoAuth", "()Z");
					return JNIEnv.CallBooleanMethod (Handle, id_getAllowNoAuth);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getArgs' and count(parameter)=0]"
			static IntPtr id_getArgs;
			public IDictionary<string, string> Args {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getArgs' and count(parameter)=0]"
				[Register ("getArgs", "()Ljava/util/Map;", "")]
				get {
					if (id_getArgs == IntPtr.Zero)
						id_getArgs = JNIEnv.GetMethodID (class_ref, "getArgs", "()Ljava/util/Map;");
					// Wraps the Java map of arguments gathered so far; the wrapper takes ownership
					// of the local reference.
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getArgs), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='isAnonymous' and count(parameter)=0]"
			static IntPtr id_isAnonymous;
			/// <summary>
			/// Reads the anonymous flag held by the Java builder.
			/// </summary>
			public bool IsAnonymous {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='isAnonymous' and count(parameter)=0]"
				[Register ("isAnonymous", "()Z", "")]
				get {
					if (id_isAnonymous == IntPtr.Zero)
						id_isAnonymous = JNIEnv.GetMethodID (class_ref, "isAnonymous", "()Z");
					return JNIEnv.CallBooleanMethod (Handle, id_isAnonymous);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='isAwaitNetwork' and count(parameter)=0]"
			static IntPtr id_isAwaitNetwork;
			/// <summary>
			/// Reads the await-network flag held by the Java builder.
			/// </summary>
			public bool IsAwaitNetwork {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='isAwaitNetwork' and count(parameter)=0]"
				[Register ("isAwaitNetwork", "()Z", "")]
				get {
					if (id_isAwaitNetwork == IntPtr.Zero)
						id_isAwaitNetwork = JNIEnv.GetMethodID (class_ref, "isAwaitNetwork", "()Z");
					return JNIEnv.CallBooleanMethod (Handle, id_isAwaitNetwork);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getMethod' and count(parameter)=0]"
			static IntPtr id_getMethod;
			/// <summary>
			/// Reads the method name held by the Java builder.
			/// </summary>
			public string Method {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getMethod' and count(parameter)=0]"
				[Register ("getMethod", "()Ljava/lang/String;", "")]
				get {
					if (id_getMethod == IntPtr.Zero)
						id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Ljava/lang/String;");
					// The returned Java string is converted and its local reference released by
					// GetString.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getRequestUrl' and count(parameter)=0]"
			static IntPtr id_getRequestUrl;
			/// <summary>
			/// Reads the request URL held by the Java builder.
			/// </summary>
			public string RequestUrl {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getRequestUrl' and count(parameter)=0]"
				[Register ("getRequestUrl", "()Ljava/lang/String;", "")]
				get {
					if (id_getRequestUrl == IntPtr.Zero)
						id_getRequestUrl = JNIEnv.GetMethodID (class_ref, "getRequestUrl", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRequestUrl), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getRetryCount' and count(parameter)=0]"
			static IntPtr id_getRetryCount;
			/// <summary>
			/// Reads the retry count held by the Java builder, passed through as a 32-bit int.
			/// </summary>
			public int RetryCount {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getRetryCount' and count(parameter)=0]"
				[Register ("getRetryCount", "()I", "")]
				get {
					if (id_getRetryCount == IntPtr.Zero)
						id_getRetryCount = JNIEnv.GetMethodID (class_ref, "getRetryCount", "()I");
					return JNIEnv.CallIntMethod (Handle, id_getRetryCount);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getSkipValidation' and count(parameter)=0]"
			static IntPtr id_getSkipValidation;
			/// <summary>
			/// Reads the skip-validation flag held by the Java builder.
			/// </summary>
			public bool SkipValidation {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getSkipValidation' and count(parameter)=0]"
				[Register ("getSkipValidation", "()Z", "")]
				get {
					if (id_getSkipValidation == IntPtr.Zero)
						id_getSkipValidation = JNIEnv.GetMethodID (class_ref, "getSkipValidation", "()Z");
					return JNIEnv.CallBooleanMethod (Handle, id_getSkipValidation);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getVersion' and count(parameter)=0]"
			static IntPtr id_getVersion;
			/// <summary>
			/// Reads the version string held by the Java builder.
			/// </summary>
			public string Version {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getVersion' and count(parameter)=0]"
				[Register ("getVersion", "()Ljava/lang/String;", "")]
				get {
					if (id_getVersion == IntPtr.Zero)
						id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for the Java-to-managed callback of allowNoAuth; stays null until
			/// the runtime first asks GetInvokeAllowNoAuth_ZHandler for it.
			/// </summary>
			static Delegate cb_allowNoAuth_Z;
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for the virtual Java call in InvokeAllowNoAuth.
			/// </summary>
			static IntPtr id_allowNoAuth_Z;

			/// <summary>
			/// Named as the third argument of the Register attribute on InvokeAllowNoAuth; the
			/// runtime calls it to get the delegate Java uses when a managed subclass overrides the
			/// method. The delegate is created once and reused.
			/// </summary>
			static Delegate GetInvokeAllowNoAuth_ZHandler ()
			{
				if (cb_allowNoAuth_Z == null)
					cb_allowNoAuth_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_InvokeAllowNoAuth_Z));
				return cb_allowNoAuth_Z;
			}

			/// <summary>
			/// Entry point from Java: finds the managed peer for the Java this with DoNotTransfer,
			/// because the reference belongs to the Java caller, then calls the virtual method so a
			/// managed override runs.
			/// </summary>
			static IntPtr n_InvokeAllowNoAuth_Z (IntPtr jnienv, IntPtr native__this, bool allowNoAuth)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned Builder is turned into a new local reference, which Java owns once
				// the callback returns.
				return JNIEnv.ToLocalJniHandle ( __this.InvokeAllowNoAuth (allowNoAuth));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='allowNoAuth' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("allowNoAuth", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeAllowNoAuth_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeAllowNoAuth (bool allowNoAuth)
			{
				// Resolved once against the Builder class and reused by the virtual call below.
				if (id_allowNoAuth_Z == IntPtr.Zero)
					id_allowNoAuth_Z = JNIEnv.GetMethodID (class_ref, "allowNoAuth", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// One stack slot for the boolean argument, read by the JNI call before this method
				// returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (allowNoAuth);
			// A plain Builder uses a normal virtual Java call. For a managed subclass, virtual
			// dispatch would route back into its own override, so a base call from that override
			// would recurse; the non-virtual call on ThresholdClass runs the Java Builder's own
			// allowNoAuth instead. On that path the method ID is looked up on each call, not
			// cached.
			if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_allowNoAuth_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowNoAuth", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for the args(String, boolean) overload.
			/// </summary>
			static Delegate cb_args_Ljava_lang_String_Z;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in InvokeArgs(string, bool); each args overload keeps
			/// its own ID because JNI method IDs are tied to one signature.
			/// </summary>
			static IntPtr id_args_Ljava_lang_String_Z;

			/// <summary>
			/// Returns the delegate that routes Java's args(String, boolean) calls into a managed
			/// override.
			/// </summary>
			static Delegate GetInvokeArgs_Ljava_lang_String_ZHandler ()
			{
				if (cb_args_Ljava_lang_String_Z == null)
					cb_args_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_L (n_InvokeArgs_Ljava_lang_String_Z));
				return cb_args_Ljava_lang_String_Z;
			}

			/// <summary>
			/// The boolean arrives as a plain value; the key arrives as a Java string reference
			/// owned by the Java caller.
			/// </summary>
			static IntPtr n_InvokeArgs_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool value)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer converts the key without releasing the caller's reference.
				string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeArgs (key, value));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='args' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[Register ("args", "(Ljava/lang/String;Z)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeArgs_Ljava_lang_String_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeArgs (string key, bool value)
			{
				// Resolved against the signature with a String and a boolean, which tells this
				// overload apart from the other three args methods.
				if (id_args_Ljava_lang_String_Z == IntPtr.Zero)
					id_args_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/lang/String;Z)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// NewString creates a local reference for the key; the finally deletes it even
				// when the Java call throws, so repeated calls do not exhaust the JNI local
				// reference table.
				IntPtr native_key = JNIEnv.NewString (key);
				try {
					// Two slots, in the order of the Java signature: key first, then the boolean
					// value.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_key);
					__args [1] = new JValue (value);
				// Same virtual or non-virtual choice as in InvokeAllowNoAuth; the returned Java
				// builder is wrapped with TransferLocalRef.
				if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_args_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/lang/String;Z)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs after the Java call has returned, so the key reference is still valid
					// while Java uses it.
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for the args(String, Object) overload.
			/// </summary>
			static Delegate cb_args_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for InvokeArgs(string, Java.Lang.Object).
			/// </summary>
			static IntPtr id_args_Ljava_lang_String_Ljava_lang_Object_;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of args(String, Object).
			/// </summary>
			static Delegate GetInvokeArgs_Ljava_lang_String_Ljava_lang_Object_Handler ()
			{
				if (cb_args_Ljava_lang_String_Ljava_lang_Object_ == null)
					cb_args_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_InvokeArgs_Ljava_lang_String_Ljava_lang_Object_));
				return cb_args_Ljava_lang_String_Ljava_lang_Object_;
			}

			/// <summary>
			/// Both the key and the value arrive as Java references owned by the caller.
			/// </summary>
			static IntPtr n_InvokeArgs_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				// The value is wrapped as a managed Java.Lang.Object without taking over its
				// reference.
				global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeArgs (key, value));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='args' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
			[Register ("args", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeArgs_Ljava_lang_String_Ljava_lang_Object_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeArgs (string key, global::Java.Lang.Object value)
			{
				// Resolved against the signature with a String and an Object.
				if (id_args_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
					id_args_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// Only the key needs a new local reference here; the value already has a Java
				// handle of its own.
				IntPtr native_key = JNIEnv.NewString (key);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_key);
					// The JValue carries the handle of the wrapped value object.
					__args [1] = new JValue (value);
					// The result is held in a local so the finally block can run KeepAlive after
					// the Java call has completed.
					global::Com.VK.Api.Sdk.VKMethodCall.Builder __return;
				if (GetType () == ThresholdType)
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_args_Ljava_lang_String_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __return;
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					// Keeps the value wrapper reachable until the Java call is done, so the handle
					// placed in __args cannot be released by a collection mid-call.
					GC.KeepAlive (value);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for the args(String, String) overload.
			/// </summary>
			static Delegate cb_args_Ljava_lang_String_Ljava_lang_String_;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for InvokeArgs(string, string).
			/// </summary>
			static IntPtr id_args_Ljava_lang_String_Ljava_lang_String_;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of args(String, String).
			/// </summary>
			static Delegate GetInvokeArgs_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_args_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_args_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_InvokeArgs_Ljava_lang_String_Ljava_lang_String_));
				return cb_args_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts both Java strings to managed strings without releasing the caller's
			/// references.
			/// </summary>
			static IntPtr n_InvokeArgs_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeArgs (key, value));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='args' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("args", "(Ljava/lang/String;Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeArgs_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeArgs (string key, string value)
			{
				// Resolved against the signature with two String parameters.
				if (id_args_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_args_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/lang/String;Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// Both key and value become separate local references; the finally deletes both
				// once the Java call returns.
				IntPtr native_key = JNIEnv.NewString (key);
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Two slots: key first, then value, matching the Java parameter order.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_key);
					__args [1] = new JValue (native_value);
					global::Com.VK.Api.Sdk.VKMethodCall.Builder __return;
				// Plain Builder calls virtually; a subclass calls the Java Builder's own args
				// non-virtually.
				if (GetType () == ThresholdType)
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_args_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/lang/String;Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __return;
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					// Deleting the value reference after the key leaves neither behind once the
					// call is done.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for the args(Map) overload.
			/// </summary>
			static Delegate cb_args_Ljava_util_Map_;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for InvokeArgs(IDictionary&lt;string, string&gt;).
			/// </summary>
			static IntPtr id_args_Ljava_util_Map_;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of args(Map).
			/// </summary>
			static Delegate GetInvokeArgs_Ljava_util_Map_Handler ()
			{
				if (cb_args_Ljava_util_Map_ == null)
					cb_args_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InvokeArgs_Ljava_util_Map_));
				return cb_args_Ljava_util_Map_;
			}

			/// <summary>
			/// Entry point for Java calls that pass a whole map of arguments at once.
			/// </summary>
			static IntPtr n_InvokeArgs_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java map as an IDictionary without taking its reference, since the
				// Java caller still owns it.
				global::System.Collections.Generic.IDictionary<string, string> args = JavaDictionary<string, string>.FromJniHandle (native_args, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeArgs (args));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='args' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[Register ("args", "(Ljava/util/Map;)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeArgs_Ljava_util_Map_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeArgs (global::System.Collections.Generic.IDictionary<string, string> args)
			{
				// Resolved against the signature that takes a java.util.Map.
				if (id_args_Ljava_util_Map_ == IntPtr.Zero)
					id_args_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "args", "(Ljava/util/Map;)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// ToLocalJniHandle gives a local reference to a Java map for args; the finally
				// deletes that reference after the call.
				IntPtr native_args = JavaDictionary<string, string>.ToLocalJniHandle (args);
				try {
					JValue* __args = stackalloc JValue [1];
					// The single slot carries the map handle.
					__args [0] = new JValue (native_args);
					global::Com.VK.Api.Sdk.VKMethodCall.Builder __return;
				if (GetType () == ThresholdType)
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_args_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "args", "(Ljava/util/Map;)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					// Returns the Builder wrapper from the Java call, so further settings can be
					// chained.
					return __return;
				} finally {
					JNIEnv.DeleteLocalRef (native_args);
					// Keeps the managed dictionary reachable until the Java call has returned.
					GC.KeepAlive (args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for awaitNetwork.
			/// </summary>
			static Delegate cb_awaitNetwork_Z;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in AwaitNetwork.
			/// </summary>
			static IntPtr id_awaitNetwork_Z;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of awaitNetwork.
			/// </summary>
			static Delegate GetAwaitNetwork_ZHandler ()
			{
				if (cb_awaitNetwork_Z == null)
					cb_awaitNetwork_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_AwaitNetwork_Z));
				return cb_awaitNetwork_Z;
			}

			/// <summary>
			/// Java callback for awaitNetwork; the boolean arrives as a plain value and is passed
			/// straight to the managed method.
			/// </summary>
			static IntPtr n_AwaitNetwork_Z (IntPtr jnienv, IntPtr native__this, bool isAwaitNetwork)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.AwaitNetwork (isAwaitNetwork));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='awaitNetwork' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("awaitNetwork", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetAwaitNetwork_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder AwaitNetwork (bool isAwaitNetwork)
			{
				// Resolved against the signature that takes one boolean and returns a Builder.
				if (id_awaitNetwork_Z == IntPtr.Zero)
					id_awaitNetwork_Z = JNIEnv.GetMethodID (class_ref, "awaitNetwork", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (isAwaitNetwork);
			// Plain Builder calls virtually; a managed subclass calls the Java Builder's own
			// awaitNetwork non-virtually to avoid recursing into its override.
			if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_awaitNetwork_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "awaitNetwork", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for build.
			/// </summary>
			static Delegate cb_build;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in Build.
			/// </summary>
			static IntPtr id_build;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Build));
				return cb_build;
			}

			/// <summary>
			/// Java callback for build: finds the managed Builder and returns the VKMethodCall it
			/// produces as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/vk/api/sdk/VKMethodCall;", "GetBuildHandler")]
			public virtual global::Com.VK.Api.Sdk.VKMethodCall Build ()
			{
				// Takes no arguments, so no stack slots are needed; the ID is resolved against the
				// Builder class with a VKMethodCall return type.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/vk/api/sdk/VKMethodCall;");
				// The Java result is wrapped as a VKMethodCall with TransferLocalRef; a subclass
				// calls the Java Builder's own build non-virtually, with the method ID looked up
				// on each call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/vk/api/sdk/VKMethodCall;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getIgnoreExecuteErrors' and count(parameter)=0]"
			static IntPtr id_getIgnoreExecuteErrors;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='getIgnoreExecuteErrors' and count(parameter)=0]"
			[Register ("getIgnoreExecuteErrors", "()[I", "")]
			public int[] GetIgnoreExecuteErrors ()
			{
				// The Builder's own copy of the ignored-errors reader, resolved against the
				// Builder class.
				if (id_getIgnoreExecuteErrors == IntPtr.Zero)
					id_getIgnoreExecuteErrors = JNIEnv.GetMethodID (class_ref, "getIgnoreExecuteErrors", "()[I");
				// Builds a managed int[] from the Java array and releases the local reference; the
				// cast is needed because GetArray returns a general Array.
				return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getIgnoreExecuteErrors), JniHandleOwnership.TransferLocalRef, typeof (int));
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for ignoreExecuteErrors.
			/// </summary>
			static Delegate cb_ignoreExecuteErrors_arrayI;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in IgnoreExecuteErrors.
			/// </summary>
			static IntPtr id_ignoreExecuteErrors_arrayI;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of ignoreExecuteErrors.
			/// </summary>
			static Delegate GetIgnoreExecuteErrors_arrayIHandler ()
			{
				if (cb_ignoreExecuteErrors_arrayI == null)
					cb_ignoreExecuteErrors_arrayI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_IgnoreExecuteErrors_arrayI));
				return cb_ignoreExecuteErrors_arrayI;
			}

			/// <summary>
			/// Java callback with an int array argument; the managed override works on a managed
			/// array, and its contents are written back to the Java array afterwards.
			/// </summary>
			static IntPtr n_IgnoreExecuteErrors_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_ignoredErrors)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the Java array into a managed int[] without taking over the caller's
				// reference.
				int[] ignoredErrors = (int[]) JNIEnv.GetArray (native_ignoredErrors, JniHandleOwnership.DoNotTransfer, typeof (int));
				IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.IgnoreExecuteErrors (ignoredErrors));
				// After the override runs, a non-null array is copied back, so changes the
				// override made reach the Java caller: if Java passed {3, 7} and the override set
				// element 0 to 5, Java sees {5, 7}.
				if (ignoredErrors != null)
					JNIEnv.CopyArray (ignoredErrors, native_ignoredErrors);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='ignoreExecuteErrors' and count(parameter)=1 and parameter[1][@type='int[]']]"
			[Register ("ignoreExecuteErrors", "([I)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetIgnoreExecuteErrors_arrayIHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder IgnoreExecuteErrors (int[] ignoredErrors)
			{
				// Resolved against the signature that takes an int array and returns a Builder.
				if (id_ignoreExecuteErrors_arrayI == IntPtr.Zero)
					id_ignoreExecuteErrors_arrayI = JNIEnv.GetMethodID (class_ref, "ignoreExecuteErrors", "([I)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// NewArray creates a Java int[] local reference holding the contents of
				// ignoredErrors; {3, 7} becomes a Java array of length 2.
				IntPtr native_ignoredErrors = JNIEnv.NewArray (ignoredErrors);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_ignoredErrors);
					global::Com.VK.Api.Sdk.VKMethodCall.Builder __return;
				// Plain Builder calls virtually; a managed subclass calls the Java Builder's own
				// ignoreExecuteErrors non-virtually.
				if (GetType () == ThresholdType)
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_ignoreExecuteErrors_arrayI, __args), JniHandleOwnership.TransferLocalRef);
					else
						__return = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ignoreExecuteErrors", "([I)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __return;
				} finally {
				// When an array was passed, its Java copy is read back into it, so changes made on
				// the Java side reach the caller's array, and then the local reference is deleted;
				// for null both steps are skipped.
				if (ignoredErrors != null) {
					JNIEnv.CopyArray (native_ignoredErrors, ignoredErrors);
					JNIEnv.DeleteLocalRef (native_ignoredErrors);
				}
				// Keeps the managed array reachable until the copy-back and the Java call have
				// finished.
				GC.KeepAlive (ignoredErrors);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for method.
			/// </summary>
			static Delegate cb_method_Ljava_lang_String_;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in InvokeMethod.
			/// </summary>
			static IntPtr id_method_Ljava_lang_String_;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of method.
			/// </summary>
			static Delegate GetInvokeMethod_Ljava_lang_String_Handler ()
			{
				if (cb_method_Ljava_lang_String_ == null)
					cb_method_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InvokeMethod_Ljava_lang_String_));
				return cb_method_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java method name to a managed string without releasing the caller's
			/// reference.
			/// </summary>
			static IntPtr n_InvokeMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeMethod (method));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='method' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("method", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeMethod_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeMethod (string method)
			{
				// Resolved against the signature that takes one String and returns a Builder.
				if (id_method_Ljava_lang_String_ == IntPtr.Zero)
					id_method_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "method", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// The method name becomes a local Java string, deleted in the finally after the
				// call.
				IntPtr native_method = JNIEnv.NewString (method);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_method);
				// Plain Builder calls virtually; a subclass calls the Java Builder's own method
				// non-virtually.
				if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_method_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "method", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted only after the Java call has returned, so Java reads a valid string.
					JNIEnv.DeleteLocalRef (native_method);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for retryCount.
			/// </summary>
			static Delegate cb_retryCount_I;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in InvokeRetryCount.
			/// </summary>
			static IntPtr id_retryCount_I;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of retryCount.
			/// </summary>
			static Delegate GetInvokeRetryCount_IHandler ()
			{
				if (cb_retryCount_I == null)
					cb_retryCount_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_InvokeRetryCount_I));
				return cb_retryCount_I;
			}

			/// <summary>
			/// Java callback for retryCount; the Java int arrives as a plain C# int.
			/// </summary>
			static IntPtr n_InvokeRetryCount_I (IntPtr jnienv, IntPtr native__this, int count)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeRetryCount (count));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='retryCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("retryCount", "(I)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeRetryCount_IHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeRetryCount (int count)
			{
				// Resolved against the signature that takes one int and returns a Builder.
				if (id_retryCount_I == IntPtr.Zero)
					id_retryCount_I = JNIEnv.GetMethodID (class_ref, "retryCount", "(I)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// No range check happens here: any int, including zero or a negative value,
				// reaches the Java method unchanged.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (count);
			// Plain Builder calls virtually; a subclass calls the Java Builder's own retryCount
			// non-virtually.
			if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_retryCount_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "retryCount", "(I)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for setAnonymous.
			/// </summary>
			static Delegate cb_setAnonymous_Z;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in SetAnonymous.
			/// </summary>
			static IntPtr id_setAnonymous_Z;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of setAnonymous.
			/// </summary>
			static Delegate GetSetAnonymous_ZHandler ()
			{
				if (cb_setAnonymous_Z == null)
					cb_setAnonymous_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetAnonymous_Z));
				return cb_setAnonymous_Z;
			}

			/// <summary>
			/// Java callback for setAnonymous; the flag is passed straight to the managed method.
			/// </summary>
			static IntPtr n_SetAnonymous_Z (IntPtr jnienv, IntPtr native__this, bool allow)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.SetAnonymous (allow));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='setAnonymous' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAnonymous", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetSetAnonymous_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder SetAnonymous (bool allow)
			{
				// Resolved against the signature that takes one boolean and returns a Builder.
				if (id_setAnonymous_Z == IntPtr.Zero)
					id_setAnonymous_Z = JNIEnv.GetMethodID (class_ref, "setAnonymous", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (allow);
			// Plain Builder calls virtually; a subclass calls the Java Builder's own setAnonymous
			// non-virtually.
			if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_setAnonymous_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnonymous", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for skipValidation.
			/// </summary>
			static Delegate cb_skipValidation_Z;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in InvokeSkipValidation.
			/// </summary>
			static IntPtr id_skipValidation_Z;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of skipValidation.
			/// </summary>
			static Delegate GetInvokeSkipValidation_ZHandler ()
			{
				if (cb_skipValidation_Z == null)
					cb_skipValidation_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_InvokeSkipValidation_Z));
				return cb_skipValidation_Z;
			}

			/// <summary>
			/// Java callback for skipValidation; the boolean passes through as a plain value.
			/// </summary>
			static IntPtr n_InvokeSkipValidation_Z (IntPtr jnienv, IntPtr native__this, bool skip)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeSkipValidation (skip));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='skipValidation' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("skipValidation", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeSkipValidation_ZHandler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeSkipValidation (bool skip)
			{
				// Resolved against the signature that takes one boolean and returns a Builder.
				if (id_skipValidation_Z == IntPtr.Zero)
					id_skipValidation_Z = JNIEnv.GetMethodID (class_ref, "skipValidation", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (skip);
			// Plain Builder calls virtually; a subclass calls the Java Builder's own
			// skipValidation non-virtually.
			if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_skipValidation_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "skipValidation", "(Z)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for url.
			/// </summary>
			static Delegate cb_url_Ljava_lang_String_;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in Url.
			/// </summary>
			static IntPtr id_url_Ljava_lang_String_;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of url.
			/// </summary>
			static Delegate GetUrl_Ljava_lang_String_Handler ()
			{
				if (cb_url_Ljava_lang_String_ == null)
					cb_url_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Url_Ljava_lang_String_));
				return cb_url_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java URL string without releasing the caller's reference, then passes
			/// it to the managed Url.
			/// </summary>
			static IntPtr n_Url_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.Url (url));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='url' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("url", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetUrl_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder Url (string url)
			{
				// Resolved against the signature that takes one String and returns a Builder.
				if (id_url_Ljava_lang_String_ == IntPtr.Zero)
					id_url_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "url", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// The URL becomes a local Java string, deleted in the finally even if the call
				// throws.
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_url);
				// Plain Builder calls virtually; a subclass calls the Java Builder's own url
				// non-virtually.
				if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_url_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "url", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted after the call so the reference does not outlive this method.
					JNIEnv.DeleteLocalRef (native_url);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached callback delegate for version.
			/// </summary>
			static Delegate cb_version_Ljava_lang_String_;
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the virtual call in InvokeVersion.
			/// </summary>
			static IntPtr id_version_Ljava_lang_String_;

			/// <summary>
			/// Returns the delegate Java uses to reach a managed override of version.
			/// </summary>
			static Delegate GetInvokeVersion_Ljava_lang_String_Handler ()
			{
				if (cb_version_Ljava_lang_String_ == null)
					cb_version_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InvokeVersion_Ljava_lang_String_));
				return cb_version_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java version string without releasing the caller's reference.
			/// </summary>
			static IntPtr n_InvokeVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_version)
			{
				global::Com.VK.Api.Sdk.VKMethodCall.Builder __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string version = JNIEnv.GetString (native_version, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle ( __this.InvokeVersion (version));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/class[@name='VKMethodCall.Builder']/method[@name='version' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("version", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;", "GetInvokeVersion_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.VK.Api.Sdk.VKMethodCall.Builder InvokeVersion (string version)
			{
				// Resolved against the signature that takes one String and returns a Builder.
				if (id_version_Ljava_lang_String_ == IntPtr.Zero)
					id_version_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "version", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;");
				// The version becomes a local Java string, deleted in the finally after the call.
				IntPtr native_version = JNIEnv.NewString (version);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_version);
				// Plain Builder calls virtually; a subclass calls the Java Builder's own version
				// non-virtually.
				if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallObjectMethod (Handle, id_version_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKMethodCall.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "version", "(Ljava/lang/String;)Lcom/vk/api/sdk/VKMethodCall$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the version string's local reference once Java has returned.
					JNIEnv.DeleteLocalRef (native_version);
				}
			}

		}
	}
}
