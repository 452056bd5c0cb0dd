/*
 * Gathers identifiers for the device, the install and the network, each read on demand from system
 * services, build constants or package data. Several getters catch their own failures and return
 * an empty string. AndroidOperator falls back to "0" instead, and GetAdvertisingId falls back to
 * null. The advertising id is the only cached value: InitAdInfoInitiate fills it while it is
 * empty, and GetAdvertisingId reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Google.Ads.Identifier;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using Java.Security;
using Java.Util;
using Java.Net;
using Android.Graphics;
using Android.Net.Wifi;
using System.Text;
using Java.Lang;
using Java.IO;
using Android.Util;


namespace TorriDor.Droid.Utils.Security
{
    public static class AndroidIdentifiers
    {
        /// <summary>
        /// Null until the InitAdInfoInitiate task has run; nothing here resets it afterwards.
        /// </summary>
        static AdvertisingIdClient.Info _adInfo;

        /// <summary>
        /// Lower-case hex pairs joined by colons, so a 20-byte SHA-1 digest becomes a 59-character
        /// string.
        /// </summary>
        public static string GetSha1(byte[] sig)
        {
            var md = MessageDigest.GetInstance("SHA1");
            md.Update(sig);
            return BitConverter.ToString(md.Digest()).Replace("-", ":").ToLower();
        }

        /// <summary>
        /// Scans every installed package for this app's name. It returns null when the name is not
        /// listed, which makes GetSignature's member access throw and end in its catch.
        /// </summary>
        private static PackageInfo GetSelfPackageInfo(PackageInfoFlags flag)
        {
            var myPackageName = Android.App.Application.Context.PackageName;
            var listApplication = Android.App.Application.Context.PackageManager.GetInstalledPackages(flag);
            foreach (var item in listApplication)
            {
                if (item.PackageName == myPackageName)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the blocking lookup on the thread pool; callers must await the task before
        /// GetAdvertisingId returns anything.
        /// </summary>
        public static Task InitAdInfoInitiate(Context context)
        {
            return Task.Run(() =>
            {
                if (_adInfo == null)
                {
                    try
                    {
                        _adInfo = AdvertisingIdClient.GetAdvertisingIdInfo(context);
                    }
                    catch (System.Exception ex)
                    {
                        // A missing Play services install is not logged; every other failure is.
                        if (!(ex is Android.Gms.Common.GooglePlayServicesNotAvailableException))
                        {
                            LpLogger.LOG_E("AdInfoInitiate exception: ", ex);
                        }

                        // Stores an empty id so the cache is no longer null and later calls do not
                        // retry.
                        _adInfo = new AdvertisingIdClient.Info("", false);
                    }
                }
            });
        }

        public static string GetAdvertisingId()
        {
            // Null before initialization has completed; empty after a failed lookup.
            return _adInfo?.Id;
        }

        public static string GetSignature()
        {
            try
            {
                // Only the first signature is hashed; missing package info or signatures ends in
                // an empty string.
                var signature = GetSelfPackageInfo(PackageInfoFlags.Signatures).Signatures.FirstOrDefault();

                if (signature != null)
                {
                    return GetSha1(signature.ToByteArray());
                }
            }
            catch (System.Exception ex)
            {
                LpLogger.LOG_E("GetSignature", ex);
            }

            return "";
        }

        public static string GetInstallerPackageName()
        {
            try
            {
                var context = Android.App.Application.Context;
                var packageManager = context.PackageManager;
                var packageName = context.PackageName;
                return packageManager.GetInstallerPackageName(packageName);
            }
            catch (System.Exception ex)
            {
                LpLogger.LOG_E("GetInstallerPackageName", ex);
            }

            return "";
        }

        public static string AndroidFingerprint
        {
            get
            {
                return Build.Fingerprint;
            }
        }

        public static string AndroidOperator
        {
            get
            {
                var telephonyManager = Android.App.Application.Context?.GetSystemService(Context.TelephonyService) as TelephonyManager;
                if (telephonyManager != null)
                {
                    return telephonyManager.NetworkOperatorName;
                }
                // Used when the context or telephony service is unavailable.
                return "0";
            }
        }

        public static string GenerateUniqueBuildId()
        {
            #region Board+Brand+CPU+Device+Manufactor+Model+Product
            // Seven build strings joined with no separator, so the same values always give the
            // same id, and different values that join to the same text give the same id too.
            var postData = Build.Board + Build.Brand + Build.CpuAbi + Build.Device + Build.Manufacturer + Build.Model + Build.Product;
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // MD5 yields exactly the 16 bytes the Guid constructor needs. Guid reverses the
                // byte order of its first three fields, so the text differs from the plain hex
                // digest.
                byte[] inputBytes = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(postData));
                Guid guid = new Guid(inputBytes);
                return guid.ToString();
            }
            #endregion
        }

        public static string AndroidManufacturer
        {
            get
            {
                return Build.Manufacturer;
            }
        }

        public static string AndroidOpenGlRender
        {
            get
            {
                // Always empty; no OpenGL query is made.
                return "";
            }
        }

        public static bool IsAndroidDeviceRooted
        {
            get
            {
                return RootHelper.IsDeviceRooted();
            }
        }

        public static string AndroidBuildDevice
        {
            get
            {
                return Build.Device;
            }
        }

        public static string AndroidBuildHardware
        {
            get
            {
                return Build.Hardware;
            }
        }

        public static string AndroidBuildTags
        {
            get
            {
                return Build.Tags;
            }
        }

        public static string AndroidBuildBoard
        {
            get
            {
                return Build.Board;
            }
        }

        public static string AndroidSimId
        {
            get
            {
                string simId = "";
                // Read only below API level 23; newer systems always get an empty string.
                if ((int)Build.VERSION.SdkInt < 23)
                {
                    var telephonyManager = Android.App.Application.Context?.GetSystemService(Context.TelephonyService) as TelephonyManager;
                    simId = telephonyManager != null ? telephonyManager.SimSerialNumber : "";
                }

                return simId;
            }
        }

        private static string GetMacAddressString(byte[] macBytes)
        {
            if (macBytes == null)
                return null;

            return BitConverter.ToString(macBytes).Replace("-", ":").ToLower();
        }

        static string GetMacAddressMarshMallow()
        {
            try
            {
                // Looks for the interface named wlan0, ignoring case, and returns its first
                // non-null hardware address; any exception or no match gives an empty string.
                foreach (var intf in NetworkInterface.NetworkInterfaces.GetEnumerator())
                {
                    if (intf.Name.ToLower() != "wlan0")
                        continue;
                    var str = GetMacAddressString(intf.GetHardwareAddress());
                    if (str != null)
                        return str;
                }
            }
            catch 
            { 
            }
            return "";
        }

        public static string AndroidMacAddress
        {
            get
            {
                // API 23 and above read the interface directly; older systems ask WifiManager, and
                // a null address becomes empty.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    return GetMacAddressMarshMallow();
                }
                return ((WifiManager)Android.App.Application.Context.GetSystemService(Context.WifiService)).ConnectionInfo.MacAddress ?? "";
            }
        }

        public static string GetPackageName()
        {
            return Android.App.Application.Context.PackageName;
        }

        public static string GetMediaDrmId()
        {
            // Tries each scheme id in list order and returns the first readable device id, Base64
            // encoded; failures to create or read are ignored and the next id is tried.
            foreach (var uuid in _drmUuids)
            {
                MediaDrm drm = null;
                try
                {
                    drm = new MediaDrm(uuid);
                    return Convert.ToBase64String(drm.GetPropertyByteArray("deviceUniqueId"));
                }
                catch
                {
                }
                finally
                {
                    // Runs even after the return above, freeing each instance: Close from API 28,
                    // Release before that.
                    if ((int)Build.VERSION.SdkInt >= 28)
                    {
                        drm?.Close();
                    }
                    else
                    {
                        drm?.Release();
                    }
                }
            }

            LpLogger.LOG_E("Drm didn't found!");
            return "";
        }

        /// <summary>
        /// Four scheme UUIDs, each built from its most and least significant 64-bit halves, tried
        /// in this order.
        /// </summary>
        private static List<UUID> _drmUuids = new List<UUID>
        {
            new UUID(-1301668207276963122L, -6645017420763422227L),
            new UUID(1186680826959645954L, -5988876978535335093L),
            new UUID(-2129748144642739255L, 8654423357094679310L),
            new UUID(-7348484286925749626L, -6083546864340672619L)
        };
    }
}
