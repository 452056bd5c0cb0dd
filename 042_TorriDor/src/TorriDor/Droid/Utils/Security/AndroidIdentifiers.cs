/*
 * Reads identifiers for the running app and the device: a SHA-1 fingerprint of the app's signing
 * certificate, the package name of its installer and a MediaDrm device unique id. The other public
 * methods log failures and return an empty string, while GetSha1 has no handler of its own.
 */
using System;
using static System.Convert;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Media;
using Android.Util;
using Java.Util;
using SyveTor.Core.Logger;
using static Android.App.Application;
using Java.Security;
using BitConverter = System.BitConverter;

namespace TorriDor.Droid.Utils.Security
    {
    public static class AndroidIdentifiers
    {
        public static string GetSha1 (byte[] sig)
        {
            var sha = MessageDigest.GetInstance ("SHA1", "BC");
            sha.Update (sig);
			// Example: digest bytes AB 01 become "AB-01" from BitConverter, then "ab:01".
			return BitConverter.ToString(sha.Digest()).Replace("-", ":").ToLower();
        }

        private static PackageInfo GetSelfPackageInfo(PackageInfoFlags flag)
        {
            var packageName = Context.PackageName;

            // Scans every installed package for the one whose name matches this app's, returning
            // null when none does.
            foreach (var pkg in Context.PackageManager.GetInstalledPackages(flag))
            {
                if (pkg.PackageName == packageName)
                {
                    return pkg;
                }
            }
            return null;
        }

        public static string GetSignature ()
        {
            try
            {
                // Only the first signature is hashed. A null package info throws here and is
                // caught below, giving an empty string.
                foreach (var sig in GetSelfPackageInfo(PackageInfoFlags.Signatures).Signatures)
                {
                    return GetSha1 (sig.ToByteArray ());
                }
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("GetSignature", ex);
            }

            return "";
        }

        public static string GetInstallerPackageName ()
        {
            try
            {
                var app = Context;
                return app.PackageManager.GetInstallerPackageName (app.PackageName);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("GetInstallerPackageName", ex);
            }

            return "";
        }

        private static List<UUID> _drmUuids = new List<UUID>
            {
                new UUID(-1301668207276963122L, -6645017420763422227L), 
                new UUID(1186680826959645954L, -5988876978535335093L), 
                new UUID(-2129748144642739255L, 8654423357094679310L), 
                new UUID(-7348484286925749626L, -6083546864340672619L),
            };

        public static string GetMediaDrmId () {
            // Each UUID is tried in list order; one that fails to construct or to read the
            // property is skipped silently, and the first success is returned Base64 encoded.
            foreach (var drmUuid in _drmUuids) {
                try
                {
                    var drm = new MediaDrm(drmUuid);
                    var drmId = drm.GetPropertyByteArray(MediaDrm.PropertyDeviceUniqueId);
                    return ToBase64String (drmId);
                } catch {
                }
            }
            LpLogger.LOG_E("Drm didnt't found!");
            return "";
        }
    }
}
