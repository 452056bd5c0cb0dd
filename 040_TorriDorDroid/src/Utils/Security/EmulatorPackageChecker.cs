/*
 * Reports which entries of a fixed list of package names are installed, by asking the package
 * manager about each one and keeping those it finds.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;

namespace TorriDor.Droid.Utils.Security
{
    public class EmulatorPackageChecker
    {
        private readonly string[] _emulatorPackages = new string[] {
            "com.google.android.launcher.layouts.genymotion",
            "com.bluestacks",
            "com.bignox.app",
            "com.applisto.appcloner"
        };

        /// <summary>
        /// GetPackageInfo throws for an unknown name, so any exception counts as not installed.
        /// </summary>
        bool IsPackageInstalled(string packagename, PackageManager packageManager)
        {
            try
            {
                packageManager.GetPackageInfo(packagename, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public IList<string> GetEmulatorPackages(Context context)
        {
            var packages = new List<string>(); ;
            var packageManager = context.PackageManager;
            // Results keep the array's order; an empty list means none was found.
            foreach (var packagename in _emulatorPackages)
            {
                if (IsPackageInstalled(packagename, packageManager)) 
                {
                    packages.Add(packagename);
                }
            }
            return packages;
        }
    }
}
