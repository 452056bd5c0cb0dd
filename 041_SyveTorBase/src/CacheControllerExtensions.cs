/*
 * Adds file helpers to any ICacheController and resolves every name against its Directory through
 * GetAbsPath. The listing helpers read only the top level of a folder and return the paths that
 * Directory.GetFiles produces, which include the cache directory. The delete-all helpers list with
 * a wildcard pattern and hand each returned path to Delete.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace SyveTor.Base
{
    public static class CacheControllerExtensions
    {
        public static int DeleteAllFilesWithPrefix(this ICacheController cacheController, string fileNamePrefix)
        {
            // A prefix "user_" becomes the wildcard pattern "user_*".
            string pattern = fileNamePrefix + "*";
            return DeleteAllFilesWithPattern(cacheController, pattern);
        }

        public static int DeleteAllFilesWithPattern(this ICacheController cacheController, string pattern)
        {
            var count = 0;
            // An empty path makes GetAbsPath return the cache directory itself. The returned paths
            // include that directory; when it is absolute, Path.Combine in GetAbsPath keeps such a
            // rooted path unchanged, so Delete reaches the same file.
            var files = GetFilesWithPattern(cacheController, "", pattern);
            foreach (var file in files)
            {
                // The count goes up before the delete, and if File.Delete throws, the loop stops
                // and no count is returned.
                count++;
                Delete(cacheController, file);
            }

            return count;
        }

        public static string GetAbsPath(this ICacheController cacheController, string filename)
        {
            // Null, empty or whitespace names resolve to the cache directory itself, which the
            // listing helpers use as their root folder.
            if (string.IsNullOrWhiteSpace(filename))
            {
                return cacheController.Directory;
            }

            return Path.Combine(cacheController.Directory, filename);
        }

        public static void Delete(this ICacheController cacheController, string filename)
        {
            var absPath = cacheController.GetAbsPath(filename);
            File.Delete(absPath);
        }

        public static List<string> GetFiles(this ICacheController cacheController, string path)
        {
            return Directory.GetFiles(cacheController.GetAbsPath(path)).ToList();
        }

        public static List<string> GetFilesWithPattern(this ICacheController cacheController, string path, string filter)
        {
            return Directory.GetFiles(cacheController.GetAbsPath(path), filter).ToList();
        }

        public static List<string> GetFilesWithRegex(this ICacheController cacheController, string path, Regex regex)
        {
            // The regex is tested against the full path, directory included, so a pattern anchored
            // with ^ meets the directory part first.
            return Directory.GetFiles(cacheController.GetAbsPath(path)).Where(p => regex.IsMatch(p)).ToList();
        }
    }
}
