/*
 * Decides whether the device looks rooted by running four checks in turn and stopping at the first
 * that succeeds. They go from a build-tag read, through file lookups, to launching a process. Any
 * exception that escapes them is logged and reported as not rooted.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Java.IO;
using Java.Lang;
using SyveTor.Core.Logger;

namespace TorriDor.Droid.Utils.Security
{
    public static class RootHelper
    {
        public static bool IsDeviceRooted()
        {
            try
            {
                return CheckRootMethod1() || CheckRootMethod2() || CheckRootMethod3() || CheckRootMethod4();
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("IsDeviceRooted method exception", e);
                return false;
            }
        }

        private static bool CheckRootMethod1()
        {
            string buildTags = Build.Tags;
            // Null tags count as not rooted.
            return buildTags != null && buildTags.Contains("test-keys");
        }
        
        private static bool CheckRootMethod2()
        {
            return new Java.IO.File("/system/app/Superuser.apk").Exists();
        }

        private static bool CheckRootMethod3()
        {
            // Any stops at the first path that exists.
            return new[]
            {
                "/sbin/su",
                "/system/bin/su",
                "/system/xbin/su",
                "/data/local/xbin/su",
                "/data/local/bin/su",
                "/system/sd/xbin/su",
                "/system/bin/failsafe/su",
                "/data/local/su"
            }.Any(path => new Java.IO.File(path).Exists());
        }

        private static bool CheckRootMethod4()
        {
            try
            {
                // A first output line means which found su on the PATH. No output, or a missing
                // which binary that makes Exec throw, gives false.
                var process = Runtime.GetRuntime().Exec(new string[] {"/system/xbin/which", "su"});
                var bufferedReader = new BufferedReader(new InputStreamReader(process.InputStream));
                return bufferedReader.ReadLine() != null;
            }
            catch (Java.Lang.Exception)
            {
                return false;
            }
        }
    }
}
