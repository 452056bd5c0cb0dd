namespace Com.Galrinix;

/// <summary>
/// For example, onError(int, String) returns void, so its entry point takes jnienv, the object, an
/// int and an object handle, which gives PPIL_V; GetOnError_ILjava_lang_String_Handler casts to
/// this type.
/// </summary>
internal delegate void _JniMarshal_PPIL_V(nint jnienv, nint klass, int p0, nint p1);
internal delegate void _JniMarshal_PPI_V(nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPLDD_V(nint jnienv, nint klass, nint p0, double p1, double p2);
internal delegate int _JniMarshal_PPLI_I(nint jnienv, nint klass, nint p0, int p1);
internal delegate void _JniMarshal_PPLI_V(nint jnienv, nint klass, nint p0, int p1);
internal delegate long _JniMarshal_PPLJ_J(nint jnienv, nint klass, nint p0, long p1);
internal delegate void _JniMarshal_PPLJ_V(nint jnienv, nint klass, nint p0, long p1);
internal delegate void _JniMarshal_PPLLLLLLL_V(nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3, nint p4, nint p5, nint p6);
internal delegate void _JniMarshal_PPLLLL_V(nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
internal delegate nint _JniMarshal_PPLLL_L(nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLLL_V(nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLL_V(nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLZ_V(nint jnienv, nint klass, nint p0, bool p1);
internal delegate bool _JniMarshal_PPLZ_Z(nint jnienv, nint klass, nint p0, bool p1);
internal delegate nint _JniMarshal_PPL_L(nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V(nint jnienv, nint klass, nint p0);
internal delegate bool _JniMarshal_PPL_Z(nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPZL_V(nint jnienv, nint klass, bool p0, nint p1);
internal delegate nint _JniMarshal_PPZ_L(nint jnienv, nint klass, bool p0);
internal delegate void _JniMarshal_PPZ_V(nint jnienv, nint klass, bool p0);
/// <summary>
/// PP_L fits a getter with no arguments that returns an object handle, as used for getDeepLink,
/// getError and getStatus.
/// </summary>
internal delegate nint _JniMarshal_PP_L(nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V(nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z(nint jnienv, nint klass);
