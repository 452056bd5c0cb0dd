/*
 * Wraps another drawable, passing its size, opacity, alpha and color filter straight through, and
 * draws it shifted vertically on the canvas.
 */
using Android.Graphics.Drawables;
using Android.Graphics;

namespace Utils.Customdrawables
{
    public class GravityCompoundDrawable : Drawable
    {
        Drawable mDrawable;

        public GravityCompoundDrawable(Drawable drawable)
        {
            mDrawable = drawable;
        }

        public override int IntrinsicWidth
        {
            get { return mDrawable.IntrinsicWidth; }
        }

        public override int Opacity
        {
            get { return mDrawable.Opacity; }
        }

        public override int IntrinsicHeight
        {
            get { return mDrawable.IntrinsicHeight; }
        }

        public override void Draw(Canvas canvas)
        {
            int d = canvas.Height / 2;
            int ihOffset = mDrawable.IntrinsicHeight / 2;

            canvas.Save();

            // Moves drawing up by half the canvas height minus half the intrinsic height; for a
            // 100-high canvas and a 20-high drawable the shift is -50 + 10 = -40.
            canvas.Translate(0, -d + ihOffset);
            mDrawable.Draw(canvas);

            // Undoes the translation so later drawing on this canvas is not shifted.
            canvas.Restore();

        }

        public override void SetAlpha(int alpha)
        {
            mDrawable.SetAlpha(alpha);
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
            mDrawable.SetColorFilter(colorFilter);
        }
    }
}
