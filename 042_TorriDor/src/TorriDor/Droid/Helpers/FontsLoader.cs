/*
 * Caches typefaces by font file name under a lock, so each name is created once and every caller
 * on any thread gets the same Typeface back.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace TorriDor.Droid.Helpers
{
    /// <summary>
    /// The app's fonts by file name, each loaded once.
    /// </summary>
    public static class FontsLoader
    {
        private static readonly Dictionary<string, Typeface> Typefaces = new Dictionary<string, Typeface>();

        public static Typeface LoadTypeface(Context context, string fontFileName)
        {
            lock (Typefaces)
            {
                if (!Typefaces.TryGetValue(fontFileName, out var typeface))
                {
                    // The family name is the file name without its extension: "Brand-Bold.ttf"
                    // becomes "Brand-Bold".
                    typeface = Typeface.Create(System.IO.Path.GetFileNameWithoutExtension(fontFileName), TypefaceStyle.Normal);
                    Typefaces[fontFileName] = typeface;
                }
                return typeface;
            }
        }
    }
}
