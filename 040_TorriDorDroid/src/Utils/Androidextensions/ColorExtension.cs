/*
 * Colour helpers: one gives a hex string made from the colour's hash code, the other gives HSL
 * lightness from the red, green and blue channels.
 */
using Android.Graphics;
using AndroidX.Core.Graphics;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static class ColorExtension
    {
        public static string GetHex(this Color color)
        {
            return color.GetHashCode().ToString("X8");
        }

        public static float GetLightness(this Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;

            float[] result = new float[3];
            ColorUtils.RGBToHSL(r, g, b, result);
            // RGBToHSL fills in hue, saturation and lightness. Index 2 is lightness, from 0 for
            // black to 1 for white.
            return result[2];
        }
    }
}
