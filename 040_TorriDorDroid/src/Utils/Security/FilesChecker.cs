/*
 * Holds named groups of file paths and checks which of them exist, returning each hit paired with
 * a tag the caller supplies. The arrays are instance fields while CheckFiles is static, so callers
 * pass one array and its tag per call and merge the results themselves.
 */
using System;
using System.Collections.Generic;
using Java.IO;
using Java.Lang;
using SyveTor.Core.Logger;

namespace TorriDor.Droid.Utils.Security
{
    public class FilesChecker
    {
        public string[] X86Files = new string[]
        {
            "ueventd.android_x86.rc",
            "x86.prop",
            "ueventd.ttVM_x86.rc",
            "init.ttVM_x86.rc",
            "fstab.ttVM_x86",
            "fstab.vbox86",
            "init.vbox86.rc",
            "ueventd.vbox86.rc"
        };

        public string[] AndyFiles = new string[]
        {
            "fstab.andy",
            "ueventd.andy.rc"
        };

        public string[] NoxFiles = new string[]
        {
            "fstab.nox",
            "init.nox.rc",
            "ueventd.nox.rc"
        };

        public string[] GenyFiles = new string[]
        {
            "/dev/socket/genyd",
            "/dev/socket/baseband_genyd"
        };

        public string[] Pipes = new string[]
        {
            "/dev/socket/qemud",
            "/dev/qemu_pipe"
        };

        public string[] QemuDrivers = new string[]
        {
            "goldfish"
        };

        /// <summary>
        /// Entries without a leading slash are checked as relative paths, as given. A
        /// SecurityException on one path is logged and skipped; other exceptions are not caught.
        /// Example: tag "geny" with both socket paths present returns two tuples, both tagged
        /// "geny".
        /// </summary>
        public static IList<Tuple<string, string>> CheckFiles(string tag, string[] files)
        {
            var result = new List<Tuple<string, string>>();
            foreach (var pipe in files)
            {
                try
                {
                    var qemu_file = new Java.IO.File(pipe);
                    if (qemu_file.Exists())
                    {
                        result.Add(Tuple.Create(tag, pipe));
                    }
                }
                catch (SecurityException)
                {
                    LpLogger.LOG_W($"SecurityException: {pipe}");
                }
            }
            return result;
        }
    }
}
