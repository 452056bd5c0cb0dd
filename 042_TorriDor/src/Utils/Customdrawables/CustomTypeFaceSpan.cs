/*
 * A text span that sets a chosen typeface, and optionally a fixed text size, on the paint. It does
 * this both when text is measured and when it is drawn, so layout and rendering agree. Style bits
 * that the replaced typeface had but the new one lacks are imitated with fake bold and skew.
 */
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;

namespace Utils.Customdrawables
{
    public class CustomTypeFaceSpan : TypefaceSpan
    {
        private readonly Typeface _typeFace;
        private readonly float _textSize;

        public CustomTypeFaceSpan(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer) { }

        public CustomTypeFaceSpan(Parcel src) : base(src) { }

        /// <summary>
        /// The default textSize of -1 keeps the paint's own size, and any larger value replaces it.
        /// </summary>
        public CustomTypeFaceSpan(string family, Typeface typeface, float textSize = -1) : base(family)
        {
            _typeFace = typeface;
            _textSize = textSize;
        }

        /// <summary>
        /// Builds a normal-style typeface from the family name and keeps the paint's text size.
        /// </summary>
        public CustomTypeFaceSpan(string family) : this(family, Typeface.Create(family, TypefaceStyle.Normal)) { }

        public override void UpdateDrawState(TextPaint ds)
        {
            ApplyCustomTypeFace(ds, _typeFace);
        }

        public override void UpdateMeasureState(TextPaint paint)
        {
            ApplyCustomTypeFace(paint, _typeFace);
        }

        private void ApplyCustomTypeFace(Paint paint, Typeface tf)
        {
            // Style bits the current typeface has but the new one lacks are faked. For example, an
            // old bold-italic (3) and a new italic (2) give 1, so only bold is faked.
            var oldStyle = paint.Typeface?.Style ?? 0;
            var fakeStyle = (int)oldStyle & ~(int)tf.Style;
            if ((fakeStyle & (int)TypefaceStyle.Bold) != 0) {
                    paint.FakeBoldText = true; }
            if ((fakeStyle & (int)TypefaceStyle.Italic)!=0) {
               // A negative horizontal skew slants the glyphs to stand in for a missing italic.
               paint.TextSkewX = -0.25f;}
            paint.SetTypeface(tf);
            if (_textSize > -1)
            {
                paint.TextSize = _textSize;
            }
        }
    }
}
