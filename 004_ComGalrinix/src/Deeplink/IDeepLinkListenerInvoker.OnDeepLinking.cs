/*
 * Calls onDeepLinking on the wrapped Java listener. The method ID is resolved against the object's
 * class on first call and cached. The result object's handle is passed as is, or zero for null, so
 * no local reference is created that would need freeing.
 */
using System;
using Android.Runtime;

namespace Com.Galrinix.Deeplink {
	partial class IDeepLinkListenerInvoker {
		
// Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.deeplink']/interface[@name='DeepLinkListener']/method[@name='onDeepLinking' and count(parameter)=1 and parameter[1][@type='com.galrinix.deeplink.DeepLinkResult']]"
public unsafe void OnDeepLinking (global::Com.Galrinix.Deeplink.DeepLinkResult p0)
{
	if (id_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_ == IntPtr.Zero)
		id_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_ = JNIEnv.GetMethodID (class_ref, "onDeepLinking", "(Lcom/galrinix/deeplink/DeepLinkResult;)V");
	JValue* __args = stackalloc JValue [1];
	__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
	JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_, __args);
}

	}
}
