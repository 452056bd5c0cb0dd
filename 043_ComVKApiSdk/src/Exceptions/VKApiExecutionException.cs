/*
 * Exposes a Java exception class to C# by forwarding construction, property reads and the equals,
 * hashCode and toString methods over JNI to the Java object referenced by Handle. Each member
 * looks up its JNI class or method ID on first use and caches it in a static field, so later calls
 * skip the lookup. Constructors turn managed arguments into JNI values, create the Java object in
 * two steps, and free their temporary local references afterwards. Properties call the matching
 * Java getters, and three methods also register native callbacks so that Java calls can reach
 * managed overrides.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Android.OS;

namespace Com.VK.Api.Sdk.Exceptions
{
    /// <summary>
    /// Binds this type to the Java class by its JNI name. DoNotGenerateAcw means no Java callable
    /// wrapper is emitted for this type itself, because the Java class already exists.
    /// </summary>
    [Register("com/vk/api/sdk/exceptions/VKApiExecutionException", DoNotGenerateAcw = true)]
    public class VKApiExecutionException : VKApiException
    {
        /// <summary>
        /// Caches the jclass reference for this exact Java class. The `new` keyword hides the base
        /// class's field of the same name, so each type in the hierarchy keeps its own class
        /// handle.
        /// </summary>
        internal new static IntPtr java_class_handle;
        /// <summary>
        /// FindClass with a ref argument stores the looked-up class in java_class_handle on the
        /// first call. Later reads return the cached handle, which every method ID lookup below
        /// depends on.
        /// </summary>
        internal new static IntPtr class_ref => JNIEnv.FindClass("com/vk/api/sdk/exceptions/VKApiExecutionException", ref java_class_handle);
        /// <summary>
        /// The base object machinery compares the runtime type with ThresholdType to tell direct
        /// instances of this binding from managed subclasses. It uses ThresholdClass for nonvirtual
        /// calls that must reach this class's Java implementation.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;
        protected override Type ThresholdType => typeof(VKApiExecutionException);

        /// <summary>
        /// Wraps an existing Java instance, for example one returned from Java through GetObject.
        /// Transfer states whether the new wrapper takes ownership of javaReference or leaves it to
        /// the caller.
        /// </summary>
        protected VKApiExecutionException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Caches the constructor's method ID. It stays zero until the first direct construction of
        /// this exact type.
        /// </summary>
        static IntPtr id_ctor_ILjava_lang_String_ZLjava_lang_String_;

        [Register(".ctor", "(ILjava/lang/String;ZLjava/lang/String;)V", "")]
        public unsafe VKApiExecutionException(int code, string apiMethod, bool hasLocalizedMessage, string detailMessage) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object already exists and this managed peer is
            // being activated for it. Building a second Java object here would detach the wrapper
            // from the real one.
            if (Handle != IntPtr.Zero)
                return;

            // NewString creates JNI local references. They must stay alive until the Java
            // constructor has run, so they are released only in the finally block.
            IntPtr native_apiMethod = JNIEnv.NewString(apiMethod);
            IntPtr native_detailMessage = JNIEnv.NewString(detailMessage);

            try
            {
                // The stack-allocated argument block lives only during this call, which is enough
                // because the Java constructor copies what it needs. Slot i must match parameter i
                // of the signature.
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(code);
                __args[1] = new JValue(native_apiMethod);
                __args[2] = new JValue(hasLocalizedMessage);
                __args[3] = new JValue(native_detailMessage);

                // A managed subclass has its own Java callable wrapper class. Constructing by the
                // runtime type creates an instance of that wrapper instead of the base Java class,
                // so overrides in the subclass are reachable from Java.
                if (GetType() != typeof(VKApiExecutionException))
                {
                    // StartCreateInstance allocates the Java object and SetHandle registers the
                    // peer before any constructor code runs. FinishCreateInstance then invokes the
                    // constructor, so Java calls made during construction can already find the
                    // managed object.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(),
                        "(ILjava/lang/String;ZLjava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;ZLjava/lang/String;)V", __args);
                    return;
                }
                // The method ID is resolved once against class_ref and reused by every later
                // direct construction of this exact type.
                if (id_ctor_ILjava_lang_String_ZLjava_lang_String_ == IntPtr.Zero)
                {
                    id_ctor_ILjava_lang_String_ZLjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;ZLjava/lang/String;)V");
                }

                // This performs the same two-step create as the subclass path, but with the cached
                // constructor ID on the bound class itself. TransferLocalRef lets the wrapper take
                // over the returned local reference.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_, __args);
            }
            finally
            {
                // The finally block frees the string references whether construction succeeded or
                // threw. Without it, each call would leak local references into the current JNI
                // frame.
                JNIEnv.DeleteLocalRef(native_apiMethod);
                JNIEnv.DeleteLocalRef(native_detailMessage);
            }
        }

        static IntPtr id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_;

        /// <summary>
        /// Adds a Bundle of extra data as the fifth argument. Everything else follows the
        /// four-argument constructor, including the subclass branch and the lazily cached method
        /// ID.
        /// </summary>
        [Register(".ctor", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;)V", "")]
        public unsafe VKApiExecutionException(int code, string apiMethod, bool hasLocalizedMessage, string detailMessage, Bundle extra) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_apiMethod = JNIEnv.NewString(apiMethod);
            IntPtr native_detailMessage = JNIEnv.NewString(detailMessage);

            try
            {
                JValue* __args = stackalloc JValue[5];
                __args[0] = new JValue(code);
                __args[1] = new JValue(native_apiMethod);
                __args[2] = new JValue(hasLocalizedMessage);
                __args[3] = new JValue(native_detailMessage);
                // The Bundle is passed using its existing handle. No new local reference is made
                // for it, so the finally block has nothing to delete for extra.
                __args[4] = new JValue(extra);

                if (GetType() != typeof(VKApiExecutionException))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(),
                        "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;)V", __args);
                    return;
                }

                if (id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_ == IntPtr.Zero)
                {
                    id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;)V");
                }

                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiMethod);
                JNIEnv.DeleteLocalRef(native_detailMessage);
            }
        }

        static IntPtr id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_;

        /// <summary>
        /// Adds a list of nested exceptions as the sixth argument, matching Ljava/util/List; in the
        /// signature.
        /// </summary>
        [Register(".ctor", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;)V", "")]
        public unsafe VKApiExecutionException(int code, string apiMethod, bool hasLocalizedMessage, string detailMessage, Bundle extra, IList<VKApiExecutionException> executeErrors) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_apiMethod = JNIEnv.NewString(apiMethod);
            IntPtr native_detailMessage = JNIEnv.NewString(detailMessage);
            // ToLocalJniHandle produces a local reference to a java.util.List for executeErrors.
            // Unlike Bundle, this reference belongs to this constructor and must be deleted
            // afterwards.
            IntPtr native_executeErrors = JavaList<VKApiExecutionException>.ToLocalJniHandle(executeErrors);

            try
            {
                JValue* __args = stackalloc JValue[6];
                __args[0] = new JValue(code);
                __args[1] = new JValue(native_apiMethod);
                __args[2] = new JValue(hasLocalizedMessage);
                __args[3] = new JValue(native_detailMessage);
                __args[4] = new JValue(extra);
                __args[5] = new JValue(native_executeErrors);

                if (GetType() != typeof(VKApiExecutionException))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(),
                        "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;)V", __args);
                    return;
                }

                if (id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_ == IntPtr.Zero)
                {
                    id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;)V");
                }

                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiMethod);
                JNIEnv.DeleteLocalRef(native_detailMessage);
                // The list reference is freed together with the strings. Because each delete sits
                // in the same finally block, an exception during construction does not leak the
                // reference.
                JNIEnv.DeleteLocalRef(native_executeErrors);
            }
        }

        static IntPtr id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_;

        /// <summary>
        /// Adds an error message string as the seventh argument. The seven __args slots map
        /// one-to-one onto the seven parameter descriptors before the V.
        /// </summary>
        [Register(".ctor", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;)V", "")]
        public unsafe VKApiExecutionException(int code, string apiMethod, bool hasLocalizedMessage, string detailMessage, Bundle extra, IList<VKApiExecutionException> executeErrors, string errorMsg) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_apiMethod = JNIEnv.NewString(apiMethod);
            IntPtr native_detailMessage = JNIEnv.NewString(detailMessage);
            IntPtr native_executeErrors = JavaList<VKApiExecutionException>.ToLocalJniHandle(executeErrors);
            // This is the third string converted here, so three string references plus the list
            // reference must be released in the finally block.
            IntPtr native_errorMsg = JNIEnv.NewString(errorMsg);

            try
            {
                JValue* __args = stackalloc JValue[7];
                __args[0] = new JValue(code);
                __args[1] = new JValue(native_apiMethod);
                __args[2] = new JValue(hasLocalizedMessage);
                __args[3] = new JValue(native_detailMessage);
                __args[4] = new JValue(extra);
                __args[5] = new JValue(native_executeErrors);
                __args[6] = new JValue(native_errorMsg);

                if (GetType() != typeof(VKApiExecutionException))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(),
                        "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;)V", __args);
                    return;
                }

                if (id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_ == IntPtr.Zero)
                {
                    id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;)V");
                }

                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiMethod);
                JNIEnv.DeleteLocalRef(native_detailMessage);
                JNIEnv.DeleteLocalRef(native_executeErrors);
                JNIEnv.DeleteLocalRef(native_errorMsg);
            }
        }

        static IntPtr id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_;

        /// <summary>
        /// Adds the request parameters, a string-to-string map, as the eighth argument, matching
        /// Ljava/util/Map; in the signature.
        /// </summary>
        [Register(".ctor", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)V", "")]
        public unsafe VKApiExecutionException(int code, string apiMethod, bool hasLocalizedMessage, string detailMessage, Bundle extra, IList<VKApiExecutionException> executeErrors, string errorMsg, IDictionary<string, string> requestParams) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_apiMethod = JNIEnv.NewString(apiMethod);
            IntPtr native_detailMessage = JNIEnv.NewString(detailMessage);
            IntPtr native_executeErrors = JavaList<VKApiExecutionException>.ToLocalJniHandle(executeErrors);
            IntPtr native_errorMsg = JNIEnv.NewString(errorMsg);
            // ToLocalJniHandle turns requestParams into a local java.util.Map reference, which is
            // deleted in the finally block along with the others.
            IntPtr native_requestParams = JavaDictionary<string, string>.ToLocalJniHandle(requestParams);

            try
            {
                JValue* __args = stackalloc JValue[8];
                __args[0] = new JValue(code);
                __args[1] = new JValue(native_apiMethod);
                __args[2] = new JValue(hasLocalizedMessage);
                __args[3] = new JValue(native_detailMessage);
                __args[4] = new JValue(extra);
                __args[5] = new JValue(native_executeErrors);
                __args[6] = new JValue(native_errorMsg);
                __args[7] = new JValue(native_requestParams);

                if (GetType() != typeof(VKApiExecutionException))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(),
                            "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)V",
                            __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)V", __args);
                    return;
                }

                if (id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
                {
                    id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;)V");
                }

                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref,
                        id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiMethod);
                JNIEnv.DeleteLocalRef(native_detailMessage);
                JNIEnv.DeleteLocalRef(native_executeErrors);
                JNIEnv.DeleteLocalRef(native_errorMsg);
                JNIEnv.DeleteLocalRef(native_requestParams);
            }
        }

        static IntPtr id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_I;

        [Register(".ctor", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;I)V", "")]
        public unsafe VKApiExecutionException(int code, string apiMethod, bool hasLocalizedMessage, string detailMessage, Bundle extra, IList<VKApiExecutionException> executeErrors, string errorMsg, IDictionary<string, string> requestParams, int subcode) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_apiMethod = JNIEnv.NewString(apiMethod);
            IntPtr native_detailMessage = JNIEnv.NewString(detailMessage);
            IntPtr native_executeErrors = JavaList<VKApiExecutionException>.ToLocalJniHandle(executeErrors);
            IntPtr native_errorMsg = JNIEnv.NewString(errorMsg);
            IntPtr native_requestParams = JavaDictionary<string, string>.ToLocalJniHandle(requestParams);

            try
            {
                JValue* __args = stackalloc JValue[9];
                __args[0] = new JValue(code);
                __args[1] = new JValue(native_apiMethod);
                __args[2] = new JValue(hasLocalizedMessage);
                __args[3] = new JValue(native_detailMessage);
                __args[4] = new JValue(extra);
                __args[5] = new JValue(native_executeErrors);
                __args[6] = new JValue(native_errorMsg);
                __args[7] = new JValue(native_requestParams);
                // subcode fills the ninth slot (index 8). It is a primitive, so like code and
                // hasLocalizedMessage it needs no local reference cleanup.
                __args[8] = new JValue(subcode);
                if (GetType() != typeof(VKApiExecutionException))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(),
                        "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;I)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;I)V", __args);
                    return;
                }

                if (id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_I == IntPtr.Zero)
                {
                    id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_I = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/lang/String;ZLjava/lang/String;Landroid/os/Bundle;Ljava/util/List;Ljava/lang/String;Ljava/util/Map;I)V");
                }

                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_I, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_lang_String_ZLjava_lang_String_Landroid_os_Bundle_Ljava_util_List_Ljava_lang_String_Ljava_util_Map_I, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiMethod);
                JNIEnv.DeleteLocalRef(native_detailMessage);
                JNIEnv.DeleteLocalRef(native_executeErrors);
                JNIEnv.DeleteLocalRef(native_errorMsg);
                JNIEnv.DeleteLocalRef(native_requestParams);
            }
        }

        /// <summary>
        /// Each property below follows one pattern. A static field caches the Java getter's method
        /// ID on first read, and the getter then calls that method virtually on Handle.
        /// </summary>
        static IntPtr id_getAccessToken;
        public string AccessToken
        {
            [Register("getAccessToken", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getAccessToken == IntPtr.Zero)
                    id_getAccessToken = JNIEnv.GetMethodID(class_ref, "getAccessToken", "()Ljava/lang/String;");
                // CallObjectMethod returns a local reference to a Java String. GetString with
                // TransferLocalRef converts it to a managed string and releases that reference.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getApiMethod;
        public string ApiMethod
        {
            [Register("getApiMethod", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getApiMethod == IntPtr.Zero)
                    id_getApiMethod = JNIEnv.GetMethodID(class_ref, "getApiMethod", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getApiMethod), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getCaptchaImg;
        public string CaptchaImg
        {
            [Register("getCaptchaImg", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getCaptchaImg == IntPtr.Zero)
                    id_getCaptchaImg = JNIEnv.GetMethodID(class_ref, "getCaptchaImg", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCaptchaImg), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getCaptchaSid;
        public string CaptchaSid
        {
            [Register("getCaptchaSid", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getCaptchaSid == IntPtr.Zero)
                    id_getCaptchaSid = JNIEnv.GetMethodID(class_ref, "getCaptchaSid", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCaptchaSid), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the method ID for the Java int getter behind Code.
        /// </summary>
        static IntPtr id_getCode;
        public int Code
        {
            [Register("getCode", "()I", "")]
            get
            {
                if (id_getCode == IntPtr.Zero)
                    id_getCode = JNIEnv.GetMethodID(class_ref, "getCode", "()I");
                // Primitive results come back directly from CallIntMethod, so there is no
                // reference to convert or free.
                return JNIEnv.CallIntMethod(Handle, id_getCode);
            }
        }

        static IntPtr id_getDetailMessage;
        public string DetailMessage
        {
            [Register("getDetailMessage", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getDetailMessage == IntPtr.Zero)
                    id_getDetailMessage = JNIEnv.GetMethodID(class_ref, "getDetailMessage", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getDetailMessage), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getErrorMsg;
        public string ErrorMsg
        {
            [Register("getErrorMsg", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getErrorMsg == IntPtr.Zero)
                    id_getErrorMsg = JNIEnv.GetMethodID(class_ref, "getErrorMsg", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getErrorMsg), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the method ID for the getter that returns the nested exception list.
        /// </summary>
        static IntPtr id_getExecuteErrors;
        public IList<VKApiExecutionException> ExecuteErrors
        {
            [Register("getExecuteErrors", "()Ljava/util/List;", "")]
            get
            {
                if (id_getExecuteErrors == IntPtr.Zero)
                    id_getExecuteErrors = JNIEnv.GetMethodID(class_ref, "getExecuteErrors", "()Ljava/util/List;");
                // FromJniHandle wraps the returned java.util.List as an IList of this exception
                // type and takes ownership of the local reference.
                return JavaList<VKApiExecutionException>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getExecuteErrors), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getExtensionHash;
        public string ExtensionHash
        {
            [Register("getExtensionHash", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getExtensionHash == IntPtr.Zero)
                    id_getExtensionHash = JNIEnv.GetMethodID(class_ref, "getExtensionHash", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getExtensionHash), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the method ID for the getter that returns the Bundle.
        /// </summary>
        static IntPtr id_getExtra;
        public Bundle Extra
        {
            [Register("getExtra", "()Landroid/os/Bundle;", "")]
            get
            {
                if (id_getExtra == IntPtr.Zero)
                    id_getExtra = JNIEnv.GetMethodID(class_ref, "getExtra", "()Landroid/os/Bundle;");
                // GetObject returns a managed peer for the Bundle and takes over the local
                // reference because of TransferLocalRef.
                return Java.Lang.Object.GetObject<Android.OS.Bundle>(JNIEnv.CallObjectMethod(Handle, id_getExtra), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// HasExtra is a separate Java call. Reading it does not fetch or wrap the Bundle the way
        /// the Extra property does.
        /// </summary>
        static IntPtr id_hasExtra;
        public bool HasExtra
        {
            [Register("hasExtra", "()Z", "")]
            get
            {
                if (id_hasExtra == IntPtr.Zero)
                    id_hasExtra = JNIEnv.GetMethodID(class_ref, "hasExtra", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_hasExtra);
            }
        }

        static IntPtr id_getHasLocalizedMessage;
        public bool HasLocalizedMessage
        {
            [Register("getHasLocalizedMessage", "()Z", "")]
            get
            {
                if (id_getHasLocalizedMessage == IntPtr.Zero)
                    id_getHasLocalizedMessage = JNIEnv.GetMethodID(class_ref, "getHasLocalizedMessage", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_getHasLocalizedMessage);
            }
        }

        /// <summary>
        /// The boolean predicates from here on each map one Java method with descriptor ()Z to a
        /// property. The result is computed entirely on the Java side.
        /// </summary>
        static IntPtr id_isAccessError;
        public bool IsAccessError
        {
            [Register("isAccessError", "()Z", "")]
            get
            {
                if (id_isAccessError == IntPtr.Zero)
                    id_isAccessError = JNIEnv.GetMethodID(class_ref, "isAccessError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isAccessError);
            }
        }

        static IntPtr id_isAnonymTokenExpired;
        public bool IsAnonymTokenExpired
        {
            [Register("isAnonymTokenExpired", "()Z", "")]
            get
            {
                if (id_isAnonymTokenExpired == IntPtr.Zero)
                    id_isAnonymTokenExpired = JNIEnv.GetMethodID(class_ref, "isAnonymTokenExpired", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isAnonymTokenExpired);
            }
        }

        static IntPtr id_isAnonymTokenInvalid;
        public bool IsAnonymTokenInvalid
        {
            [Register("isAnonymTokenInvalid", "()Z", "")]
            get
            {
                if (id_isAnonymTokenInvalid == IntPtr.Zero)
                    id_isAnonymTokenInvalid = JNIEnv.GetMethodID(class_ref, "isAnonymTokenInvalid", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isAnonymTokenInvalid);
            }
        }

        static IntPtr id_isAppUpdateNeeded;
        public bool IsAppUpdateNeeded
        {
            [Register("isAppUpdateNeeded", "()Z", "")]
            get
            {
                if (id_isAppUpdateNeeded == IntPtr.Zero)
                    id_isAppUpdateNeeded = JNIEnv.GetMethodID(class_ref, "isAppUpdateNeeded", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isAppUpdateNeeded);
            }
        }

        static IntPtr id_isCaptchaError;
        public bool IsCaptchaError
        {
            [Register("isCaptchaError", "()Z", "")]
            get
            {
                if (id_isCaptchaError == IntPtr.Zero)
                    id_isCaptchaError = JNIEnv.GetMethodID(class_ref, "isCaptchaError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isCaptchaError);
            }
        }

        static IntPtr id_isCompositeError;
        public bool IsCompositeError
        {
            [Register("isCompositeError", "()Z", "")]
            get
            {
                if (id_isCompositeError == IntPtr.Zero)
                    id_isCompositeError = JNIEnv.GetMethodID(class_ref, "isCompositeError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isCompositeError);
            }
        }

        static IntPtr id_isCurrentVersionDeprecated;
        public bool IsCurrentVersionDeprecated
        {
            [Register("isCurrentVersionDeprecated", "()Z", "")]
            get
            {
                if (id_isCurrentVersionDeprecated == IntPtr.Zero)
                    id_isCurrentVersionDeprecated = JNIEnv.GetMethodID(class_ref, "isCurrentVersionDeprecated", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isCurrentVersionDeprecated);
            }
        }

        static IntPtr id_isInternalServerError;
        public bool IsInternalServerError
        {
            [Register("isInternalServerError", "()Z", "")]
            get
            {
                if (id_isInternalServerError == IntPtr.Zero)
                    id_isInternalServerError = JNIEnv.GetMethodID(class_ref, "isInternalServerError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isInternalServerError);
            }
        }

        static IntPtr id_isInvalidCredentialsError;
        public bool IsInvalidCredentialsError
        {
            [Register("isInvalidCredentialsError", "()Z", "")]
            get
            {
                if (id_isInvalidCredentialsError == IntPtr.Zero)
                    id_isInvalidCredentialsError = JNIEnv.GetMethodID(class_ref, "isInvalidCredentialsError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isInvalidCredentialsError);
            }
        }

        static IntPtr id_isPasswordConfirmRequired;
        public bool IsPasswordConfirmRequired
        {
            [Register("isPasswordConfirmRequired", "()Z", "")]
            get
            {
                if (id_isPasswordConfirmRequired == IntPtr.Zero)
                    id_isPasswordConfirmRequired = JNIEnv.GetMethodID(class_ref, "isPasswordConfirmRequired", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isPasswordConfirmRequired);
            }
        }

        static IntPtr id_isRateLimitReachedError;
        public bool IsRateLimitReachedError
        {
            [Register("isRateLimitReachedError", "()Z", "")]
            get
            {
                if (id_isRateLimitReachedError == IntPtr.Zero)
                    id_isRateLimitReachedError = JNIEnv.GetMethodID(class_ref, "isRateLimitReachedError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isRateLimitReachedError);
            }
        }

        static IntPtr id_isTokenConfirmationRequired;
        public bool IsTokenConfirmationRequired
        {
            [Register("isTokenConfirmationRequired", "()Z", "")]
            get
            {
                if (id_isTokenConfirmationRequired == IntPtr.Zero)
                    id_isTokenConfirmationRequired = JNIEnv.GetMethodID(class_ref, "isTokenConfirmationRequired", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isTokenConfirmationRequired);
            }
        }

        static IntPtr id_isTooManyRequestsError;
        public bool IsTooManyRequestsError
        {
            [Register("isTooManyRequestsError", "()Z", "")]
            get
            {
                if (id_isTooManyRequestsError == IntPtr.Zero)
                    id_isTooManyRequestsError = JNIEnv.GetMethodID(class_ref, "isTooManyRequestsError", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isTooManyRequestsError);
            }
        }

        static IntPtr id_isUserConfirmRequired;
        public bool IsUserConfirmRequired
        {
            [Register("isUserConfirmRequired", "()Z", "")]
            get
            {
                if (id_isUserConfirmRequired == IntPtr.Zero)
                    id_isUserConfirmRequired = JNIEnv.GetMethodID(class_ref, "isUserConfirmRequired", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isUserConfirmRequired);
            }
        }

        static IntPtr id_isValidationRequired;
        public bool IsValidationRequired
        {
            [Register("isValidationRequired", "()Z", "")]
            get
            {
                if (id_isValidationRequired == IntPtr.Zero)
                    id_isValidationRequired = JNIEnv.GetMethodID(class_ref, "isValidationRequired", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isValidationRequired);
            }
        }

        /// <summary>
        /// Caches the method ID for the getter that returns the request parameter map.
        /// </summary>
        static IntPtr id_getRequestParams;
        public IDictionary<string, string> RequestParams
        {
            [Register("getRequestParams", "()Ljava/util/Map;", "")]
            get
            {
                if (id_getRequestParams == IntPtr.Zero)
                    id_getRequestParams = JNIEnv.GetMethodID(class_ref, "getRequestParams", "()Ljava/util/Map;");
                // The returned java.util.Map is wrapped as a string-to-string IDictionary, which
                // takes ownership of the local reference.
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getRequestParams), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the method ID for the Java int getter behind Subcode.
        /// </summary>
        static IntPtr id_getSubcode;
        public int Subcode
        {
            [Register("getSubcode", "()I", "")]
            get
            {
                if (id_getSubcode == IntPtr.Zero)
                    id_getSubcode = JNIEnv.GetMethodID(class_ref, "getSubcode", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getSubcode);
            }
        }

        /// <summary>
        /// Caches the method ID for the getter that returns a JSONObject.
        /// </summary>
        static IntPtr id_getUserBanInfo;
        public global::Org.Json.JSONObject UserBanInfo
        {
            [Register("getUserBanInfo", "()Lorg/json/JSONObject;", "")]
            get
            {
                if (id_getUserBanInfo == IntPtr.Zero)
                    id_getUserBanInfo = JNIEnv.GetMethodID(class_ref, "getUserBanInfo", "()Lorg/json/JSONObject;");
                // Wraps the returned JSONObject reference in its managed binding type and takes
                // over the local reference.
                return Java.Lang.Object.GetObject<Org.Json.JSONObject>(JNIEnv.CallObjectMethod(Handle, id_getUserBanInfo), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getUserConfirmText;
        public string UserConfirmText
        {
            [Register("getUserConfirmText", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getUserConfirmText == IntPtr.Zero)
                    id_getUserConfirmText = JNIEnv.GetMethodID(class_ref, "getUserConfirmText", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getUserConfirmText), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getValidationUrl;
        public string ValidationUrl
        {
            [Register("getValidationUrl", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getValidationUrl == IntPtr.Zero)
                    id_getValidationUrl = JNIEnv.GetMethodID(class_ref, "getValidationUrl", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getValidationUrl), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the method ID used for virtual calls to equals.
        /// </summary>
        static IntPtr id_equals_Ljava_lang_Object_;

        /// <summary>
        /// The third Register argument names the handler that Java uses to reach this method when a
        /// managed subclass overrides it. The parameter type differs from object.Equals, so this is
        /// a separate virtual overload rather than an override.
        /// </summary>
        [Register("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
        public virtual unsafe bool Equals(Java.Lang.Object other)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "equals", "(Ljava/lang/Object;)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(other);
            // Direct instances make a normal virtual call. A managed subclass instead calls this
            // class's Java equals nonvirtually, because a virtual call would dispatch back into
            // the subclass's override through its Java wrapper and recurse.
            var __result = GetType() == ThresholdType ?
                JNIEnv.CallBooleanMethod(Handle, id_equals_Ljava_lang_Object_, __args) :
                JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "equals", "(Ljava/lang/Object;)Z"), __args);
            return __result;
        }

        /// <summary>
        /// Holds the native-callable delegate for equals, created once and then reused.
        /// </summary>
        static Delegate cb_equals_Ljava_lang_Object_;

        /// <summary>
        /// This is the connector named in the Register attribute. It builds the JNI-marshalled
        /// delegate on first request and returns the cached one afterwards.
        /// </summary>
        private static Delegate GetEquals_Ljava_lang_Object_Handler()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_Equals_Ljava_lang_Object_);
            return cb_equals_Ljava_lang_Object_;
        }

        /// <summary>
        /// This is the entry point Java calls for equals on a managed subclass. It converts both
        /// JNI handles to managed objects and dispatches to the virtual Equals.
        /// </summary>
        private static bool n_Equals_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_other)
        {
            // DoNotTransfer leaves both references owned by the JNI caller, since they are only
            // borrowed for the duration of this callback.
            var __this = Java.Lang.Object.GetObject<VKApiExecutionException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var other = Java.Lang.Object.GetObject<Java.Lang.Object>(native_other, JniHandleOwnership.DoNotTransfer);
            // Calling the virtual method lets a subclass override decide the result that is
            // returned to Java.
            bool __result = __this.Equals(other);
            return __result;
        }

        /// <summary>
        /// Caches the method ID for hasError(int).
        /// </summary>
        static IntPtr id_hasError_I;

        /// <summary>
        /// Asks the Java object whether it matches the given error code. The answer comes entirely
        /// from the Java method.
        /// </summary>
        [Register("hasError", "(I)Z", "")]
        public unsafe bool HasError(int errorCode)
        {
            if (id_hasError_I == IntPtr.Zero)
                id_hasError_I = JNIEnv.GetMethodID(class_ref, "hasError", "(I)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(errorCode);
            var __result = JNIEnv.CallBooleanMethod(Handle, id_hasError_I, __args);
            return __result;
        }

        static IntPtr id_hashCode;

        /// <summary>
        /// Overrides object.GetHashCode so that hashing in managed code uses the Java object's
        /// hashCode.
        /// </summary>
        [Register("hashCode", "()I", "GetGetHashCodeHandler")]
        public override int GetHashCode()
        {
            if (id_hashCode == IntPtr.Zero)
                id_hashCode = JNIEnv.GetMethodID(class_ref, "hashCode", "()I");

            // Uses the same threshold check as Equals. A managed subclass calls the bound Java
            // implementation nonvirtually so that base calls do not loop back into its own
            // override.
            if (GetType() == ThresholdType)
                return JNIEnv.CallIntMethod(Handle, id_hashCode);
            else
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "hashCode", "()I"));
        }

        /// <summary>
        /// Holds the delegate Java uses to call hashCode on managed subclasses. It is created on
        /// first request.
        /// </summary>
        static Delegate cb_hashCode;

        /// <summary>
        /// This is the connector for hashCode. It creates the marshalled delegate once and caches
        /// it in cb_hashCode.
        /// </summary>
        private static Delegate GetGetHashCodeHandler()
        {
            if (cb_hashCode == null)
                cb_hashCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetHashCode);
            return cb_hashCode;
        }

        /// <summary>
        /// Java-side hashCode calls on a managed subclass arrive here. The method resolves the
        /// managed peer and returns its GetHashCode result.
        /// </summary>
        private static int n_GetHashCode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<VKApiExecutionException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            int __result = __this.GetHashCode();
            return __result;
        }

        static IntPtr id_toString;

        /// <summary>
        /// Overrides object.ToString to return the Java object's toString result.
        /// </summary>
        [Register("toString", "()Ljava/lang/String;", "GetToStringHandler")]
        public override string ToString()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID(class_ref, "toString", "()Ljava/lang/String;");

            // For a direct instance, the call is virtual. Otherwise a nonvirtual call to
            // ThresholdClass reaches this class's Java toString without re-entering a managed
            // override. Either way, the returned local reference is converted and released.
            if (GetType() == ThresholdType)
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toString), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_toString;

        /// <summary>
        /// This is the connector for toString. It creates the marshalled delegate once and then
        /// returns the cached one.
        /// </summary>
        private static Delegate GetToStringHandler()
        {
            if (cb_toString == null)
                cb_toString = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToString);
            return cb_toString;
        }

        /// <summary>
        /// Java-side toString calls on a managed subclass land here and are routed to the managed
        /// ToString override.
        /// </summary>
        private static IntPtr n_ToString(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<VKApiExecutionException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string __result = __this.ToString();
            // The managed result must go back to Java as a jstring, so NewString creates a new
            // local reference, which is returned to the JNI caller.
            return JNIEnv.NewString(__result);
        }
    }
}
