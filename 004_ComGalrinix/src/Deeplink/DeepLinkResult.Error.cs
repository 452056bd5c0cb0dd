/*
 * Exposes the Java enum DeepLinkResult$Error to managed code. Each of the five constant properties
 * reads its Java static field through the shared _members table on every access and wraps the
 * reference it gets back. ValueOf and Values call the Java enum's own static methods. Apart from
 * _members, no managed state is kept; class_ref and the threshold overrides give the binding
 * runtime the Java class and the managed type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galrinix.Deeplink {
	partial class DeepLinkResult {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']"
		[global::Android.Runtime.Register ("com/galrinix/deeplink/DeepLinkResult$Error", DoNotGenerateAcw=true)]
		public sealed class Error : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/field[@name='DEVELOPER_ERROR']"
			[Register ("DEVELOPER_ERROR")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Error DeveloperError {
				// The lookup key joins the field name and its JNI type with a dot, here
				// DEVELOPER_ERROR of type DeepLinkResult$Error. TransferLocalRef hands the
				// returned local reference to the wrapper, which then owns it.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error> (_members.StaticFields.GetObjectValue ("DEVELOPER_ERROR.Lcom/galrinix/deeplink/DeepLinkResult$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/field[@name='HTTP_STATUS_CODE']"
			[Register ("HTTP_STATUS_CODE")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Error HttpStatusCode {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error> (_members.StaticFields.GetObjectValue ("HTTP_STATUS_CODE.Lcom/galrinix/deeplink/DeepLinkResult$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/field[@name='NETWORK']"
			[Register ("NETWORK")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Error Network {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error> (_members.StaticFields.GetObjectValue ("NETWORK.Lcom/galrinix/deeplink/DeepLinkResult$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/field[@name='TIMEOUT']"
			[Register ("TIMEOUT")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Error Timeout {
				get {
					// Follows the same pattern as DeveloperError. No wrapper is stored in a
					// managed field, so every read of this property goes through a JNI field
					// lookup.
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/galrinix/deeplink/DeepLinkResult$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/field[@name='UNEXPECTED']"
			[Register ("UNEXPECTED")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Error Unexpected {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error> (_members.StaticFields.GetObjectValue ("UNEXPECTED.Lcom/galrinix/deeplink/DeepLinkResult$Error;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/galrinix/deeplink/DeepLinkResult$Error;", "")]
			public static unsafe global::Com.Galrinix.Deeplink.DeepLinkResult.Error ValueOf (string? p0)
			{
				// The Java string is created before the try, so the finally block only deletes a
				// reference that exists; it is freed whether valueOf returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's valueOf matches the exact constant name. ValueOf("TIMEOUT") yields
					// the same Java constant that the Timeout property reads, while a name with no
					// matching constant, such as "timeout", makes the Java side throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galrinix/deeplink/DeepLinkResult$Error;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Error']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/galrinix/deeplink/DeepLinkResult$Error;", "")]
			public static unsafe global::Com.Galrinix.Deeplink.DeepLinkResult.Error[] Values ()
			{
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galrinix/deeplink/DeepLinkResult$Error;", null);
					// GetArray turns the returned Java array into a managed array of Error
					// wrappers, one element per Java constant, and takes ownership of the array's
					// local reference.
					return (global::Com.Galrinix.Deeplink.DeepLinkResult.Error[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galrinix.Deeplink.DeepLinkResult.Error));
				} finally {
				}
			}

			/// <summary>
			/// Binds every static field and method lookup above to the Java class
			/// DeepLinkResult$Error; JniPeerMembers returns this same table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/deeplink/DeepLinkResult$Error", typeof (Error));

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Used only to wrap an existing Java reference; transfer decides whether the base
			/// takes over the given reference or leaves it with the caller.
			/// </summary>
			internal Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
