/*
 * Fills the inherited circle with one colour, given as either an Android or a System.Drawing
 * colour.
 */
using Android.Graphics;
using System.Drawing;

namespace Utils.Customdrawables
{
    class ColorCircleDrawable : AdaptiveCircleDrawable
    {
        public ColorCircleDrawable(Android.Graphics.Color color) : base()
        {
            // The alpha is copied as well, so a translucent colour gives a translucent circle.
            this.MPaint.SetARGB(color.A, color.R, color.G, color.B);
        }

        public ColorCircleDrawable(System.Drawing.Color color) : base()
        {
            this.MPaint.SetARGB(color.A, color.R, color.G, color.B);
        }
    }
}
