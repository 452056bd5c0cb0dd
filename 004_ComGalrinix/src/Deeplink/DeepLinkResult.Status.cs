/*
 * Exposes the Java enum DeepLinkResult$Status, with its constants ERROR, FOUND and NOT_FOUND, to
 * managed code. Each constant property reads the Java static field anew and wraps the local
 * reference it gets back. ValueOf and Values forward to the Java enum's static methods through the
 * shared _members table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galrinix.Deeplink {
	partial class DeepLinkResult {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Status']"
		[global::Android.Runtime.Register ("com/galrinix/deeplink/DeepLinkResult$Status", DoNotGenerateAcw=true)]
		public sealed class Status : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Status']/field[@name='ERROR']"
			[Register ("ERROR")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Status Error {
				get {
					// The property name Error is not the nested Error enum type. This property
					// returns a Status constant, as the generic argument and the JNI type after
					// the dot show.
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Status> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/galrinix/deeplink/DeepLinkResult$Status;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Status']/field[@name='FOUND']"
			[Register ("FOUND")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Status Found {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Status> (_members.StaticFields.GetObjectValue ("FOUND.Lcom/galrinix/deeplink/DeepLinkResult$Status;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Status']/field[@name='NOT_FOUND']"
			[Register ("NOT_FOUND")]
			public static global::Com.Galrinix.Deeplink.DeepLinkResult.Status NotFound {
				get {
					// Managed NotFound maps to the Java field NOT_FOUND, so the lookup key uses
					// the Java spelling.
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Status> (_members.StaticFields.GetObjectValue ("NOT_FOUND.Lcom/galrinix/deeplink/DeepLinkResult$Status;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Status']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/galrinix/deeplink/DeepLinkResult$Status;", "")]
			public static unsafe global::Com.Galrinix.Deeplink.DeepLinkResult.Status ValueOf (string? p0)
			{
				// The name is converted to a Java local reference first, and the finally block
				// below frees it even when valueOf throws for a name that is not a constant.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// For example, ValueOf("FOUND") returns the Java constant that Found reads.
					// Java enum names are matched case for case, so "found" is rejected by the
					// Java side.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galrinix/deeplink/DeepLinkResult$Status;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.deeplink']/class[@name='DeepLinkResult.Status']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/galrinix/deeplink/DeepLinkResult$Status;", "")]
			public static unsafe global::Com.Galrinix.Deeplink.DeepLinkResult.Status[] Values ()
			{
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galrinix/deeplink/DeepLinkResult$Status;", null);
					// The cast is needed because GetArray returns a general Array. Each element
					// wraps one Java Status constant.
					return (global::Com.Galrinix.Deeplink.DeepLinkResult.Status[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galrinix.Deeplink.DeepLinkResult.Status));
				} finally {
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/deeplink/DeepLinkResult$Status", typeof (Status));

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

			/// <summary>
			/// Static handle of the Java class; it is the same value that ThresholdClass returns
			/// for every instance.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Internal, so code outside this assembly obtains Status values only from the
			/// properties, ValueOf, Values or DeepLinkResult.GetStatus, not by constructing them.
			/// </summary>
			internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
