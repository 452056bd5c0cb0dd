/*
 * Converts an LpColor into an opaque Android Color built from its red, green and blue channels.
 */
using Android.Graphics;
using SyveTor.Content.Model;

namespace TorriDor.Droid.Base.Utils
{
    public static class UIExtentions
    {
        public static Color GetColor(this LpColor color)
        {
            return new Color(color.R, color.G, color.B);
        }
    }
}
