/*
 * Loads font resources by resource id through ResourcesCompat with the application context. Each
 * loaded Typeface is kept in a static cache, so later requests for the same id skip the resource
 * lookup.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content.Res;
using Android.Support.V4.Graphics;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Logger;
using Android.Support.V7.Widget;
using System;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static partial class AndroidUtils
    {
        /// <summary>
        /// Keyed by font resource id; entries stay for the life of the process and are never
        /// removed.
        /// </summary>
        private static readonly Dictionary<int, Typeface> TypeFaceCache = new Dictionary<int, Typeface>();

        public static Typeface GetTypeFace(int id)
        {
            if (TypeFaceCache.ContainsKey(id))
            {
                return TypeFaceCache[id];
            }

            try
            {
                var typeface = ResourcesCompat.GetFont(
                    Android.App.Application.Context,
                    id
                );

                TypeFaceCache.Add(id, typeface);
                return typeface;
            }
            catch (Exception e)
            {
                // Failed loads are logged and not cached, so the next call for the same id tries
                // again, and callers must handle null.
                LpLogger.LOG_W("Could not get typeface '" + id + "' because " + e.Message);
                return null;
            }
        }

    }
}
