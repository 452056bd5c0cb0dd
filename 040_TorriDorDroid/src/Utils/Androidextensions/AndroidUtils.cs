using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using SyveTor.Core.Logger;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// The package and screen facts the platform and the screens read.
    /// </summary>
    public static partial class AndroidUtils
    {
        /// <summary>
        /// Null when the package is not installed or cannot be read.
        /// </summary>
        public static PackageInfo GetPackageInfo(string packageName)
        {
            try
            {
                return Application.Context.PackageManager.GetPackageInfo(packageName, 0);
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("Can't get package info of " + packageName, e);
                return null;
            }
        }

        public static int GetScreenWidth(this Context context)
        {
            return context.Resources.DisplayMetrics.WidthPixels;
        }

        public static int GetScreenHeight(this Context context)
        {
            return context.Resources.DisplayMetrics.HeightPixels;
        }

        /// <summary>
        /// 0 when the system does not say.
        /// </summary>
        public static int GetStatusBarHeight(this Context context)
        {
            var id = context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            return id > 0 ? context.Resources.GetDimensionPixelSize(id) : 0;
        }

        /// <summary>
        /// Keeps the view's content below the status bar of an edge-to-edge window.
        /// </summary>
        public static void SetDefaultWindowInstetes(this View view)
        {
            if (view == null)
            {
                return;
            }

            view.SetPadding(view.PaddingLeft, view.Context.GetStatusBarHeight(), view.PaddingRight, view.PaddingBottom);
        }
    }
}
