/*
 * Base frame layout for form views: it holds the field a view was built for, which subclasses set
 * in their constructors and GetField returns. The constructors only pass their arguments on to
 * FrameLayout.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using SyveTor.Surveys.Model;

namespace TorriDor.Droid.Modules.NativeForms
{
    public abstract class NativeFormView : FrameLayout
    {
        /// <summary>
        /// Set by each subclass constructor; null until then.
        /// </summary>
        protected IField Field;

        /// <summary>
        /// Used by the Xamarin.Android runtime when it wraps an existing Java object.
        /// </summary>
        protected NativeFormView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        public NativeFormView(Context context, IAttributeSet attrs) : base(context, attrs)
        { }

        public NativeFormView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        { }

        public NativeFormView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        { }

        public NativeFormView(Context context) : base(context)
        { }

        public IField GetField()
        {
            return Field;
        }
    }
}
