/*
 * Draws a filled circle centred in the drawable's bounds, sized to the shorter side.
 * OnBoundsChange caches the bounds size, and Draw uses it. Subclasses reach the shared
 * anti-aliased paint through MPaint to choose the colour.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using System;

namespace Utils.Customdrawables
{
    class AdaptiveCircleDrawable : Drawable
    {
        protected Paint MPaint { get { return _mPaint; } }
        private int _width;
        private int _height;

        private Paint _mPaint = new Paint(PaintFlags.AntiAlias);

        public override void Draw(Canvas canvas)
        {
            // Integer halves are used, so bounds of 101x60 give centre (50,30) and radius 30.
            canvas.DrawCircle(_width / 2, _height / 2, Math.Min(_width / 2, _height / 2), _mPaint);
        }

        public override void SetAlpha(int alpha)
        {
            _mPaint.Alpha = alpha;
        }

        public override void SetColorFilter(ColorFilter cf)
        {
            _mPaint.SetColorFilter(cf);
        }

        public override int Opacity
        {
            get { return 0; }
        }

        /// <summary>
        /// The bounds size is cached here because Draw uses only these fields and never reads the
        /// bounds.
        /// </summary>
        protected override void OnBoundsChange(Rect bounds)
        {
            base.OnBoundsChange(bounds);
            _width = bounds.Width();
            _height = bounds.Height();
        }
    }
}
