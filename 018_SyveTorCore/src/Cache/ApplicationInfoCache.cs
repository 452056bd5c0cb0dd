/*
 * Keeps small app-state markers in the cache through Engine.Instance.CacheController. These are an
 * empty file per build number named build_<n>, a survey flag saved as the text of a bool, and the
 * engine token under SyveTorToken. Build presence is decided by whether the file exists, not by
 * its content, and DeleteAllBuilds clears every marker through the prefix.
 */
using System;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Cache
{
    public class ApplicationInfoCache
    {
        public static void SaveBuild(int build)
        {
            // Example: build 42 gives the file build_42 with empty content.
            var filename = string.Concat("build_", build.ToString());
            Engine.Instance.CacheController.Save(filename, "");
        }

        public static void SaveIsSurveyShowed(bool isSurveyShowed)
        {
            var filename = "IsSurveyShowed";
            LpLogger.LOG_I(string.Format("SaveIsSurveyShowed: {0}", isSurveyShowed));
            Engine.Instance.CacheController.Save(filename, isSurveyShowed.ToString());
        }

        public static void DeleteAllBuilds()
        {
            Engine.Instance.CacheController.DeleteWithPrefix("build_");
        }
        public static bool PrintAllPreviousBuilds()
        {
            bool ret = false;
            var filenames = Engine.Instance.CacheController.GetFileNames();
            // GetFileNames returns full paths, so the root path plus a slash is stripped before
            // the StartsWith check. The Contains filter alone would also match names that have
            // build_ in the middle.
            var buildFilenames = filenames.Where(filename => filename.Contains("build_"));
            foreach (var filename in buildFilenames)
            {
                var correctName = filename.Replace(Engine.Instance.CacheController.GetRootPath("") + "/", "");
                if (correctName.StartsWith("build_"))
                {
                    // Logging happens only while the current build has no marker, but ret becomes
                    // true for any build_ file, the current one included.
                    if (!HasBuild(Engine.Instance.Core.GetBuild()))
                    {
                        LpLogger.LOG_I("Prev build found: " + correctName);
                    }
                    ret = true;
                }
            }
            return ret;
        }

        public static bool HasBuild(int build)
        {
            var filename = string.Concat("build_", build.ToString());
            return Engine.Instance.CacheController.IsFileExists(filename);
        }

        public static bool GetIsSurveyShowed()
        {
            var filename = "IsSurveyShowed";
            var isSurveyWasShowedStr = GetIsSurveyShowed(filename);
            // A missing file loads as null, and Convert.ToBoolean on a null string gives false, so
            // the flag defaults to false.
            var isSurveyWasShowed = Convert.ToBoolean(isSurveyWasShowedStr);
            LpLogger.LOG_I(string.Format("GetIsSurveyShowed: {0}", isSurveyWasShowed));
            return isSurveyWasShowed;
        }

        private static string GetIsSurveyShowed(string fileName)
        {
            var data = Engine.Instance.CacheController.Load<string>(fileName);
            return data ?? null;
        }

        public static void DeleteInitialLoadingCompleted()
        {
            var filename = "FirstLoadingCompleted";
            Engine.Instance.CacheController.Delete(filename);
        }

        public static LpToken GetToken()
        {
            var filename = "SyveTorToken";
            return Engine.Instance.CacheController.Load<LpToken>(filename);
        }

        public static void SaveToken()
        {
            var filename = "SyveTorToken";
            Engine.Instance.CacheController.Save(filename, Engine.Instance.Token);
        }
        public static void DeleteToken()
        {
            var filename = "SyveTorToken";
            // Exceptions from Delete are not caught here and reach the caller.
            Engine.Instance.CacheController.Delete(filename); //let it throw
        }
    }
}
