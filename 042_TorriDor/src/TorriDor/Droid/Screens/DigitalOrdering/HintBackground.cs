/*
 * A drawable that paints a solid colour over its whole canvas and then clears a rounded rectangle
 * in it. The result is a see-through hole with the given corner radius, used as the backdrop
 * behind a hint.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.Res;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class HintBackground : Drawable
    {
        private readonly Paint _paintBackground;
        private readonly Rect _transparentRect;
        private readonly float _roundedCorner;
        private readonly Paint _transparentPaint;
        public HintBackground(Rect transparentRect, float roundedCorner, Color color)
        {
            _paintBackground = new Paint();
            _paintBackground.Color = color;
            _paintBackground.SetStyle(Paint.Style.Fill);
            _transparentRect = transparentRect;
            _roundedCorner = roundedCorner;
            _transparentPaint = new Paint();
            // Clear mode wipes the pixels under the shape to transparent instead of painting over
            // them.
            _transparentPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));

        }

        public override int Opacity
        {
            get
            {
                // Translucent is the platform value for a drawable with see-through parts, which fits
                // the transparent hole.
                return (int)Format.Translucent;
            }
        }

        public override void Draw(Canvas canvas)
        {
            canvas.DrawRect(0, 0, canvas.Width, canvas.Height, _paintBackground);
            // This must follow the fill, because the hole is cleared out of colour already drawn.
            // The same radius is used for both x and y.
            canvas.DrawRoundRect(new RectF(_transparentRect), _roundedCorner, _roundedCorner, _transparentPaint);
        }

        /// <summary>
        /// Alpha and colour filters are ignored, so only the colour given to the constructor sets
        /// the look.
        /// </summary>
        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }

}
