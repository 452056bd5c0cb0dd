/*
 * Tints drawables or sets colour filters on them, choosing the filter type by API level.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using AndroidX.Core.Graphics.Drawable;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static class DrawableExtension
    {
        public static Drawable ColoredVectorDrawable(this Drawable drawable, int color)
        {
            // Mutate gives the wrapped drawable its own state, so the tint does not spread to
            // other drawables loaded from the same resource.
            var wrapped = DrawableCompat.Wrap(drawable).Mutate();
            DrawableCompat.SetTint(wrapped, color);
            return wrapped;
        }

        public static void SetColorFilterEx(this Drawable drawable, Color color)
        {
            // Above API 28 a BlendMode filter is used; older versions use the PorterDuff overload.
            // Both use SrcIn, which keeps the drawable's shape and replaces its colour.
            if (Build.VERSION.SdkInt > BuildVersionCodes.P)
            {
                var filter = new BlendModeColorFilter(color, BlendMode.SrcIn);
                drawable.SetColorFilter(filter);
            }
            else
            {
                drawable.SetColorFilter(color, PorterDuff.Mode.SrcIn);
            }
        }
    }
}
