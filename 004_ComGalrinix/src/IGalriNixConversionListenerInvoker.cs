/*
 * Receives native calls for the four conversion listener methods and forwards them to the managed
 * implementation. For each method, a Get…Handler creates and caches a delegate, and its n_ method
 * looks up the managed listener behind the Java object, converts the arguments and calls the
 * interface method. String arguments become managed strings, and Map arguments become managed
 * dictionaries of strings or of Java objects. Every incoming handle is treated as borrowed, and
 * the only state is the four cached delegates.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Galrinix
{
    [global::Android.Runtime.RegisterAttribute("com/galrinix/GalriNixConversionListener", DoNotGenerateAcw = true)]
    internal partial class IGalriNixConversionListenerInvoker : global::Java.Lang.Object
    {
#pragma warning disable 0169


        static global::System.Delegate? cb_onAppOpenAttribution_Ljava_util_Map_;
        /// <summary>
        /// The interface's Register attribute names this method and this class as the connector for
        /// onAppOpenAttribution. The delegate is created on first request and reused after that.
        /// </summary>
        static global::System.Delegate GetOnAppOpenAttribution_Ljava_util_Map_Handler()
        {
            if (cb_onAppOpenAttribution_Ljava_util_Map_ == null)
                cb_onAppOpenAttribution_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnAppOpenAttribution_Ljava_util_Map_);
            return cb_onAppOpenAttribution_Ljava_util_Map_;
        }

        static void n_OnAppOpenAttribution_Ljava_util_Map_(nint jnienv, nint native__this, nint native_p0)
        {
            IGalriNixConversionListener __this = global::Java.Lang.Object.GetObject<IGalriNixConversionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java Map as an IDictionary with string keys and values; DoNotTransfer
            // leaves the map reference with the native caller.
            IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnAppOpenAttribution (p0);
        }


        static global::System.Delegate? cb_onAttributionFailure_Ljava_lang_String_;
        static global::System.Delegate GetOnAttributionFailure_Ljava_lang_String_Handler()
        {
            if (cb_onAttributionFailure_Ljava_lang_String_ == null)
                cb_onAttributionFailure_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnAttributionFailure_Ljava_lang_String_);
            return cb_onAttributionFailure_Ljava_lang_String_;
        }

        static void n_OnAttributionFailure_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0)
        {
            IGalriNixConversionListener __this = global::Java.Lang.Object.GetObject<IGalriNixConversionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The failure message arrives as a Java string and is converted to a managed string
            // before the listener sees it.
            string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnAttributionFailure(p0);
        }


        static global::System.Delegate? cb_onConversionDataFail_Ljava_lang_String_;
        static global::System.Delegate GetOnConversionDataFail_Ljava_lang_String_Handler()
        {
            if (cb_onConversionDataFail_Ljava_lang_String_ == null)
                cb_onConversionDataFail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnConversionDataFail_Ljava_lang_String_);
            return cb_onConversionDataFail_Ljava_lang_String_;
        }

        static void n_OnConversionDataFail_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0)
        {
            IGalriNixConversionListener __this = global::Java.Lang.Object.GetObject<IGalriNixConversionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Same conversion as onAttributionFailure, but it is routed to OnConversionDataFail, a
            // separate method on the listener.
            string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnConversionDataFail(p0);
        }


        static global::System.Delegate? cb_onConversionDataSuccess_Ljava_util_Map_;
        static global::System.Delegate GetOnConversionDataSuccess_Ljava_util_Map_Handler()
        {
            if (cb_onConversionDataSuccess_Ljava_util_Map_ == null)
                cb_onConversionDataSuccess_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnConversionDataSuccess_Ljava_util_Map_);
            return cb_onConversionDataSuccess_Ljava_util_Map_;
        }

        static void n_OnConversionDataSuccess_Ljava_util_Map_(nint jnienv, nint native__this, nint native_p0)
        {
            IGalriNixConversionListener __this = global::Java.Lang.Object.GetObject<IGalriNixConversionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java map's value type is Object, so each value reaches the listener as a
            // Java.Lang.Object wrapper rather than a string.
            IDictionary<string, Java.Lang.Object>? p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnConversionDataSuccess (p0);
        }

#pragma warning restore 0169
    }
}
