/*
 * File helpers on ICacheController that resolve every name against its Directory through
 * GetAbsPath and then call System.IO directly. The listing helpers feed the delete helpers: a
 * prefix becomes a wildcard pattern, the pattern lists files in the top cache directory only, and
 * each listed path is deleted and counted. A missing directory makes Directory.GetFiles throw,
 * while File.Delete on an absent file does not.
 */
using System.IO;
using System.Linq;

namespace SyveTor.Core.Cache
{
    public static class CacheControllerExtensions
    {
        public static int DeleteAllFilesWithPrefix(this ICacheController cacheController, string fileNamePrefix)
        {
            // For example, prefix "log_" gives the pattern "log_*".
            var filePattern = fileNamePrefix + "*";
            return cacheController.DeleteAllFilesWithPattern(filePattern);
        }

        public static int DeleteAllFilesWithPattern(this ICacheController cacheController,
                                                    string pattern)
        {
            var filesDeleted = 0;
            // The empty path resolves to the cache directory itself. Each returned entry already
            // carries that directory prefix; when the prefix is rooted, Path.Combine in GetAbsPath
            // returns the entry unchanged. No match returns 0.
            var files = cacheController.GetFilesWithPattern("", pattern);
            foreach (var file in files)
            {
                filesDeleted++;
                cacheController.Delete(file);
            }

            return filesDeleted;
        }

        public static string GetAbsPath(this ICacheController cacheController, string filename)
        {
            // A null, empty or whitespace name yields the cache directory itself rather than a
            // combined path.
            if (string.IsNullOrWhiteSpace(filename))
                return cacheController.Directory;

            return Path.Combine(cacheController.Directory, filename);
        }

        public static void Delete(this ICacheController cacheController, string filename)
        {
            File.Delete(cacheController.GetAbsPath(filename));
        }

        public static System.Collections.Generic.List<string> GetFiles(this ICacheController cacheController,
                                                                       string path)
        {
            return Directory.GetFiles(cacheController.GetAbsPath(path)).ToList();
        }

        public static System.Collections.Generic.List<string> GetFilesWithPattern(
            this ICacheController cacheController,
            string path,
            string filter)
        {
            var files = Directory.GetFiles(cacheController.GetAbsPath(path), filter);
            return files.ToList();
        }

        public static System.Collections.Generic.List<string> GetFilesWithRegex(this ICacheController cacheController,
                                                                                string path,
                                                                                System.Text.RegularExpressions.Regex regex)
        {
            var files = Directory.GetFiles(cacheController.GetAbsPath(path));
            // The regex is tested against the full path returned by GetFiles, not the bare file
            // name, so anchors such as ^ see the directory part too.
            var result = files.Where(p => regex.IsMatch(p));
            return result.ToList();
        }
    }
}
