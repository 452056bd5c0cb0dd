/*
 * Abstract description of one platform: device, app and screen data, identifiers and connectivity,
 * which each platform subclass fills in. The XML and identifier hooks default to doing nothing.
 * Connectivity is judged in two ways. NoInternetConnection uses the subclass's Wi-Fi and cellular
 * flags, and IsGstaticReachable makes a live HTTP probe of the host in HostName. The probe's
 * static settings are shared by every instance.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;

namespace SyveTor.Core
{
    public abstract class Platform
    {
        /// <summary>
        /// Static and mutable, so a change affects every later probe from any instance.
        /// </summary>
        public static string HostName = "http://www.gstatic.com/generate_204";
        /// <summary>
        /// Probe timeout in seconds, applied to the HttpClient that each call creates.
        /// </summary>
        public static double GoogleRequestTimeout = 5;

        public virtual CultureInfo CurrentCulture => CultureInfo.CurrentCulture;
        public abstract PlatformType PlatformNumber { get; }
        public abstract string Model { get; }
        public abstract string SystemVersion { get; }

        public abstract int AppBuild { get; }
        public abstract string AppVersion { get; }

        public abstract int ScreenWidthPx { get; }
        public abstract int ScreenHeightPx { get; }

        public abstract string DeviceId { get; }
        public abstract string VendorId { get; }
        public abstract string AdvertisingId { get; }
        public abstract string PlatformDeviceId { get; }

        public abstract string SystemFingerprint { get; }
        public abstract bool AdTrackingEnabled { get; }
        public abstract bool IsAppHidden { get; }

        public abstract string CacheDirectory { get; }

        public virtual string CurrentLanguageIsoCode => "en";

        public virtual void WriteExtraXmlData(XmlWriter writer, bool detail)
        {

        }

        public virtual Task PreparePlatformIdentifiers()
        {
            return Task.CompletedTask;
        }

        public abstract bool IsWiFiEnabled { get; }
        public abstract bool IsCellularDataEnabled { get; }

        /// <summary>
        /// True only when both Wi-Fi and cellular data report disabled; one enabled source is
        /// enough to count as connected.
        /// </summary>
        public bool NoInternetConnection
        {
            get
            {
                if (!IsWiFiEnabled && !IsCellularDataEnabled)
                {
                    return true;
                }
                return false;
            }
        }

        public virtual TimeFormat TimeFormat { get; }

        public virtual bool IsMetric => RegionInfo.CurrentRegion.IsMetric;

        public virtual void WritePlatformIdentifiers(XmlWriter writer)
        {
        }

        /// <summary>
        /// Sends one GET with a new HttpClient and returns true only on 204 No Content. Any other
        /// status, or any exception, returns false, so callers never see a throw from here. The
        /// stopwatch times only the GetAsync call, for the success log.
        /// </summary>
        public virtual async Task<bool> IsGstaticReachable()
        {
            try
            {
                LpLogger.LOG_I($"Trying to reach host {HostName}. Timeout is set to {GoogleRequestTimeout} seconds. Sending request. " + LpLogger.PartnerAndClientIdString);

                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(GoogleRequestTimeout);

                    var stopWatch = new Stopwatch();
                    stopWatch.Start();

                    var response = await httpClient.GetAsync(HostName);

                    stopWatch.Stop();

                    if (response.StatusCode == HttpStatusCode.NoContent)
                    {
                        var actualResponseTime = stopWatch.ElapsedMilliseconds;
                        LpLogger.LOG_I($"Request to {HostName} was successful. Host responded in {actualResponseTime} ms. " + LpLogger.PartnerAndClientIdString);
                        return true;
                    }
                    else
                    {
                        LpLogger.LOG_W($"Failed to connect to {HostName}, response status code is {response.StatusCode}. " + LpLogger.PartnerAndClientIdString);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                string timeOutMessage = "";
                // HttpClient reports its own timeout as TaskCanceledException, so that case gets
                // the timeout wording in the log.
                if (ex is TaskCanceledException || ex is TimeoutException)
                {
                    timeOutMessage = $" due to timeout exception after {GoogleRequestTimeout} seconds";
                }
                LpLogger.LOG_W("Failed to connect to " + HostName + timeOutMessage + ", exception message: " + ex.Message + " " + LpLogger.PartnerAndClientIdString);
                return false;
            }
        }
    }
}
