/*
 * Adapts the shared Platform contract to Android by reading device, app, screen, locale and
 * network facts from Android APIs and writing device identifiers and emulator evidence into an
 * XmlWriter. AppBuild and AppVersion keep their package lookup after a successful read, while the
 * other properties ask the system again on every read. WritePlatformIdentifiers writes attributes
 * onto the element the caller has open, then adds imei children. WriteExtraXmlData opens and
 * closes its own android-identifiers element. When detail is set, it nests app details and
 * emulator checks inside that element.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Utils.Security;
using Java.Util;
using Environment = System.Environment;
using Android.Text.Format;
using System.Xml;
using Android.Net;
using Android.Net.Wifi;
using Java.Lang;
using Android.Runtime;
using Exception = System.Exception;
using String = Java.Lang.String;

namespace TorriDor.Droid
{
    public class PlatformAndroid : Platform
    {
        /// <summary>
        /// The three checkers live as long as this instance and are reused by every detailed
        /// WriteExtraXmlData call.
        /// </summary>
        private readonly SystemPropertyChecker _systemPropertyChecker = new SystemPropertyChecker();
        private readonly EmulatorPackageChecker _emulatorPackageChecker = new EmulatorPackageChecker();
        private readonly FilesChecker _filesChecker = new FilesChecker();
        /// <summary>
        /// Null means not loaded yet; it stays null when the package lookup yields nothing, so the
        /// lookup is retried on the next read.
        /// </summary>
        private int? _appBuild;
        /// <summary>
        /// Null or empty triggers a lookup, so an empty VersionName is cached as empty and looked
        /// up again on every read.
        /// </summary>
        private string _appVersion;

        public override bool IsAppHidden => ScreenController.Instance.IsAppHidden;

        public override PlatformType PlatformNumber => PlatformType.Android;

        /// <summary>
        /// Joins brand, model and release with single spaces, e.g. "Foo Bar 10".
        /// </summary>
        public override string Model => Build.Brand + " " + Build.Model + " " + Build.VERSION.Release;

        public override string SystemVersion => Build.VERSION.Release;

        public override int AppBuild
        {
            get
            {
                if (_appBuild == null)
                {
                    var packageInfo = AndroidUtils.GetPackageInfo(Application.Context.PackageName);
                    _appBuild = packageInfo?.VersionCode;
                }
                // Falls back to 0 when no package info could be read.
                return _appBuild ?? 0;
            }
        }

        public override string AppVersion
        {
            get
            {
                if (string.IsNullOrEmpty(_appVersion))
                {
                    var packageInfo = AndroidUtils.GetPackageInfo(Application.Context.PackageName);
                    _appVersion = packageInfo?.VersionName ?? string.Empty;
                }
                return _appVersion;
            }
        }

        public override int ScreenWidthPx => Application.Context.GetScreenWidth();

        public override int ScreenHeightPx => Application.Context.GetScreenHeight();

        public override string CurrentLanguageIsoCode => Locale.Default.Language;

        public override string DeviceId
        {
            get
            {
                Context context = Application.Context;
                // Without an application context there is nothing to query, so an empty string is
                // returned.
                if (context == null)
                    return "";
                string str = "";
                try
                {
                    // Only below API 23 (M) is telephony asked; on newer systems the result stays
                    // empty. The value the manager reports is returned as is and may be null.
                    if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                    {
                        var telephonyManager = context.GetSystemService(Context.TelephonyService) as TelephonyManager;
                        if (telephonyManager != null)
                        {
                            str = telephonyManager.DeviceId;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure is logged as a warning and the empty default is returned instead
                    // of throwing.
                    LpLogger.LOG_W("Can't got device id", e);
                }

                return str;
            }
        }

        public override async Task PreparePlatformIdentifiers()
        {
            await AndroidIdentifiers.InitAdInfoInitiate(Application.Context);
        }

        public override string VendorId => null;

        public string BuildSerial
        {
            get
            {
                // From API 28 (P) the serial is not read, and the empty result makes
                // WritePlatformIdentifiers leave out the serial attribute.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                    return "";
                string s;
                try
                {
                    // Reads the static SERIAL field of android.os.Build through Java reflection
                    // and turns it into a string.
                    s = Class.ForName("android.os.Build").GetField("SERIAL").Get(new String("(I)Ljava/lang/String;")).ToString();
                }
                catch (Exception)
                {
                    // Any reflection failure becomes "unknown", which the check below treats the
                    // same as a device that reports "unknown".
                    LpLogger.LOG_E("build serial unknown!", null);
                    s = "unknown";
                }
                // An "unknown" serial is replaced by a generated build id.
                if (s.Equals("unknown"))
                {
                    return AndroidIdentifiers.GenerateUniqueBuildId();
                }
                return s;
            }
        }

        public override string AdvertisingId => AndroidIdentifiers.GetAdvertisingId();

        public override bool AdTrackingEnabled => true;

        public override string PlatformDeviceId
        {
            get
            {
                // Reads Settings.Secure ANDROID_ID on every access; nothing is cached.
                return Android.Provider.Settings.Secure.GetString(Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            }
        }

        public override string SystemFingerprint => AndroidIdentifiers.AndroidFingerprint;

        /// <summary>
        /// Resolves the same folder as InstallPath.
        /// </summary>
        public override string CacheDirectory => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        public override bool IsWiFiEnabled => ((WifiManager)Application.Context.GetSystemService(Context.WifiService)).IsWifiEnabled;

        public override bool IsCellularDataEnabled
        {
            get
            {
                // Worked cases: a connected mobile network gives true, a connected Wi-Fi network
                // gives false, and no active network gives false.
                var connectivityManager = Application.Context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
                // This is true when the active network is connected and is not Wi-Fi.
                return connectivityManager?.ActiveNetworkInfo != null && connectivityManager.ActiveNetworkInfo.IsConnected
                    && connectivityManager.ActiveNetworkInfo.Type != ConnectivityType.Wifi;
            }
        }

        public override TimeFormat TimeFormat
        {
            get
            {
                // Follows the user's 24-hour setting for the application context.
                if (!DateFormat.Is24HourFormat(Application.Context))
                    return TimeFormat.Hours12;
                return TimeFormat.Hours24;
            }
        }

        public override void WritePlatformIdentifiers(XmlWriter writer)
        {
            // Read once into a local, so the DRM lookup runs only once per call.
            string drmId = DeviceDrmId;

            // Null, empty or whitespace-only DRM ids are skipped.
            if (!string.IsNullOrWhiteSpace(drmId))
            {
                writer.WriteAttributeString("device-drm-id", drmId);
            }

            // BuildSerial is evaluated here and again below, so its lookup runs twice when it is
            // non-empty.
            if (!string.IsNullOrEmpty(BuildSerial))
            {
                writer.WriteAttributeString("device-build-serial", BuildSerial);
            }

            // Attributes must be written before these child elements, because XmlWriter allows no
            // attributes on an element after its content has started.
            foreach (var id in Imeis)
            {
                writer.WriteStartElement("imei");
                writer.WriteAttributeString("id", id);
                writer.WriteEndElement();
            }
        }

        public List<string> Imeis
        {
            get
            {
                // An empty list, never null, is returned when nothing is found.
                var imeis = new List<string>();

                var context = Application.Context;
                if (context == null)
                    return imeis;

                var telephonyManager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);

                string imei1 = "";
                string imei2 = "";

                // Any failure here is swallowed. A value read before the failure is kept, and a
                // slot that was not read stays empty.
                try
                {
                    // Handle is the Java object reference behind the managed TelephonyManager
                    // wrapper.
                    var telephonyClass = telephonyManager.Handle;

                    var telephonyClassHandle = JNIEnv.FindClass("android/telephony/TelephonyManager");
                    // The JNI signature asks for a method that takes an int and returns a String.
                    var method1 = JNIEnv.GetMethodID(telephonyClassHandle, "getDeviceIdGemini", "(I)Ljava/lang/String;");
                    // Called with slot 0. TransferLocalRef lets GetString take over and release
                    // the returned local reference.
                    imei1 = JNIEnv.GetString(JNIEnv.CallObjectMethod(telephonyClass, method1, new JValue(0)), JniHandleOwnership.TransferLocalRef);

                    var method2 = JNIEnv.GetMethodID(telephonyClassHandle, "getDeviceIdGemini", "(I)Ljava/lang/String;");
                    // Same call for slot 1.
                    imei2 = JNIEnv.GetString(JNIEnv.CallObjectMethod(telephonyClass, method2, new JValue(1)), JniHandleOwnership.TransferLocalRef);
                }
                catch
                {
                }


                // Null or empty values are dropped, so the list holds zero, one or two entries,
                // and the same value can appear twice.
                if (!string.IsNullOrEmpty(imei1))
                {
                    imeis.Add(imei1);
                }

                if (!string.IsNullOrEmpty(imei2))
                {
                    imeis.Add(imei2);
                }

                return imeis;
            }
        }

        private string InstallPath => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        public override void WriteExtraXmlData(XmlWriter writer, bool detail)
        {
            // Opened here and closed by the last WriteEndElement, so every element written below
            // is nested inside it.
            writer.WriteStartElement("android-identifiers");

            writer.WriteAttributeString("android-fingerprint", AndroidIdentifiers.AndroidFingerprint);
            writer.WriteAttributeString("android-manufacturer", AndroidIdentifiers.AndroidManufacturer);
            writer.WriteAttributeString("android-operator", AndroidIdentifiers.AndroidOperator);
            // As with DeviceId, the SIM id is written only below API 23 (M).
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                writer.WriteAttributeString("android-sim-id", AndroidIdentifiers.AndroidSimId);
            }
            // The MAC attribute is written only when non-empty. The other attributes are written
            // even when their value is empty.
            string mac = AndroidIdentifiers.AndroidMacAddress;
            if (!string.IsNullOrEmpty(mac))
            {
                writer.WriteAttributeString("android-mac", mac);
            }
            // bool.ToString yields "True" or "False".
            writer.WriteAttributeString("is-android-rooted", AndroidIdentifiers.IsAndroidDeviceRooted.ToString());
            writer.WriteAttributeString("android-build-device", AndroidIdentifiers.AndroidBuildDevice);
            writer.WriteAttributeString("android-build-hardware", AndroidIdentifiers.AndroidBuildHardware);
            writer.WriteAttributeString("android-build-tags", AndroidIdentifiers.AndroidBuildTags);
            writer.WriteAttributeString("android-build-board", AndroidIdentifiers.AndroidBuildBoard);

            // Detail adds an app element followed by qemu-file, qemu-prop and package elements, in
            // that order.
            if (detail)
            {
                writer.WriteStartElement("app");
                writer.WriteAttributeString("signature-sha-1", AndroidIdentifiers.GetSignature());
                writer.WriteAttributeString("package-name", AndroidIdentifiers.GetPackageName());
                writer.WriteAttributeString("installer-package-name", AndroidIdentifiers.GetInstallerPackageName());
                writer.WriteAttributeString("path", InstallPath);
                writer.WriteEndElement();

                // Item1 is the group label and Item2 the file name found in that group.
                foreach (var file in GetQEmuFiles())
                {
                    writer.WriteStartElement("qemu-file");
                    writer.WriteAttributeString("group", file.Item1);
                    writer.WriteAttributeString("name", file.Item2);
                    writer.WriteEndElement();
                }

                // Item1 is the property name and Item2 its value.
                foreach (var prop in GetQEmuProps())
                {
                    writer.WriteStartElement("qemu-prop");
                    writer.WriteAttributeString("name", prop.Item1);
                    writer.WriteAttributeString("value", prop.Item2);
                    writer.WriteEndElement();
                }

                foreach (var package in GetEmulatorPackages())
                {
                    writer.WriteStartElement("package");
                    writer.WriteAttributeString("name", package);
                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
        }

        private IList<Tuple<string, string>> GetQEmuFiles()
        {
            // Collects hits from five groups in a fixed order: andy, nox, geny, pipe and x86. Each
            // hit is tagged with the group label passed to the static CheckFiles, which is given
            // this instance's file lists.
            var res = new List<Tuple<string, string>>();

            res.AddRange(FilesChecker.CheckFiles("andy", _filesChecker.AndyFiles));
            res.AddRange(FilesChecker.CheckFiles("nox", _filesChecker.NoxFiles));
            res.AddRange(FilesChecker.CheckFiles("geny", _filesChecker.GenyFiles));
            res.AddRange(FilesChecker.CheckFiles("pipe", _filesChecker.Pipes));
            res.AddRange(FilesChecker.CheckFiles("x86", _filesChecker.X86Files));

            return res;
        }

        /// <summary>
        /// Not cached; every access runs the DRM id lookup again.
        /// </summary>
        public string DeviceDrmId => AndroidIdentifiers.GetMediaDrmId();

        private IList<Tuple<string, string>> GetQEmuProps()
        {
            // Checks run against the application context on each call.
            return _systemPropertyChecker.CheckQEmuProps(Application.Context);
        }

        private IList<string> GetEmulatorPackages()
        {
            // Package checks also use the application context and run again on each call.
            return _emulatorPackageChecker.GetEmulatorPackages(Application.Context);
        }
    }
}
