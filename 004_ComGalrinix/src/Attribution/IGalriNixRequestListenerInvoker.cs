/*
 * Implements the listener's two methods by calling through to the wrapped Java object. Each method
 * resolves its method ID against the object's class on first call, caches it, and then makes a
 * virtual JNI call.
 */
using System;
using Android.Runtime;

namespace Com.Galrinix.Attribution {
	partial class IGalriNixRequestListenerInvoker {
		
// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.attribution']/interface[@name='GalriNixRequestListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
public unsafe void OnError (int p0, string? p1)
{
	if (id_onError_ILjava_lang_String_ == IntPtr.Zero)
		id_onError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(ILjava/lang/String;)V");
	// The managed string becomes a Java local reference for the call and is deleted right after,
	// so repeated calls do not fill the local reference table.
	IntPtr native_p1 = JNIEnv.NewString (p1);
	JValue* __args = stackalloc JValue [2];
	__args [0] = new JValue (p0);
	__args [1] = new JValue (native_p1);
	JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_ILjava_lang_String_, __args);
	JNIEnv.DeleteLocalRef (native_p1);
}

// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.attribution']/interface[@name='GalriNixRequestListener']/method[@name='onSuccess' and count(parameter)=0]"
public unsafe void OnSuccess ()
{
	if (id_onSuccess == IntPtr.Zero)
		id_onSuccess = JNIEnv.GetMethodID (class_ref, "onSuccess", "()V");
	JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSuccess);
}

	}
}
