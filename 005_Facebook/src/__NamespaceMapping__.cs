/*
 * Delegate types for JNI callbacks: each takes the environment and class pointers, then int or
 * IntPtr handle arguments, returning bool, IntPtr or nothing.
 */
using System;

namespace Xamarin.Facebook;

/// <summary>
/// Shape matches OnActivityResult's "(IILandroid/content/Intent;)Z" signature: two ints, an Intent
/// handle, a bool result.
/// </summary>
delegate bool _JniMarshal_PPIIL_Z (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);
delegate bool _JniMarshal_PPIL_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
