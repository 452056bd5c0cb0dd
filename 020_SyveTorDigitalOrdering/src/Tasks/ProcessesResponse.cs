/*
 * Reads the server's list of digital-ordering processes, rebuilds the module's process list from
 * it and saves it. ParseJson walks each process and builds a default zone: a district for delivery
 * and catering, an outlet otherwise. It overlays defaultSettings on that zone, clones it once per
 * outlet or district, and then overlays customSettings on the zones whose ids are listed.
 * ParseSettings writes only the fields present in the JSON it gets, which is what lets later
 * layers override earlier ones. ParseWorkingDays and ParsePeakHours turn schedule arrays into
 * per-day objects that ParseSettings attaches to the zone.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates;
using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner;

namespace SyveTor.DigitalOrdering.Tasks
{
    public class ProcessesResponse : BaseLpJsonResponse
    {
        public long ProcessesVersion { get; private set; }
        public string ProcessesTitle { get; private set; }

        protected override void ParseJson(JObject root)
        {
            DigitalOrderingModule module = DigitalOrderingModule.Instance;
            // Casting to string before parsing accepts the version as either a JSON number or a
            // numeric string; a missing version makes long.Parse throw.
            ProcessesVersion = long.Parse((string)root["version"]);
            ProcessesTitle = (string)root["title"];
            JArray items = root["processes"] as JArray;

            // The list is cleared before any process is parsed, so it ends up holding only this
            // response's processes; if a later process throws, the ones already added stay in it
            // and Save is not reached.
            module.Processes.Clear();
            foreach (JToken jToken in items)
            {
                DOProcess process = new DOProcess();
                process.Type = jToken.GetObject<DoProcessType>("type", DoProcessType.Delivery);
                process.Id = int.Parse((string)jToken["id"]);
                process.Title = (string)jToken["title"];
                process.Description = (string)jToken["description"];
                process.Priority = int.Parse((string)jToken["priority"]);

                // The form block is optional; without it FormId and FormVersion keep whatever
                // value a new DOProcess starts with.
                if (jToken["form"] != null)
                {
                    process.FormId = int.Parse((string)jToken["form"]["id"]);
                    process.FormVersion = long.Parse((string)jToken["form"]["version"]);
                }

                // The template type must match how it is cast below: delivery and catering get
                // district defaults, with catering allowing a checkout period of 8 instead of 3.
                // Every other type gets an outlet with id 0, whose id is overwritten in each
                // clone.
                BaseDOZone defaultZoneSetting;
                switch (process.Type)
                {
                    case DoProcessType.Delivery:
                        defaultZoneSetting = new DODistrict { MaxCheckoutPeriod = 3 };
                        break;
                    case DoProcessType.Catering:
                        defaultZoneSetting = new DODistrict { MaxCheckoutPeriod = 8 };
                        break;
                    default:
                        defaultZoneSetting = new DOOutlet(0) { MaxCheckoutPeriod = 3 };
                        break;
                }

                // Set before cloning so every outlet and district copy starts with the process id.
                defaultZoneSetting.ProcessId = process.Id;

                JToken settings;
                // Without defaultSettings the template keeps only the values set above.
                if (jToken["defaultSettings"] != null)
                {
                    settings = jToken["defaultSettings"];
                    ParseSettings(settings, defaultZoneSetting);
                }

                // Outlet ids known to the partner module; they decide which outlets get entries
                // and which districts are kept.
                List<int> allOutletsIds = PartnerModule.Instance.Outlets.Select(o => o.Id).ToList();
                if (!process.Type.IsDeliveryOrCatering() && jToken["outlets"] != null)
                {
                    process.Outlets = new List<DOOutlet>();

                    // Every partner outlet gets an entry, not just the listed ones; an outlet
                    // missing from the outlets array is added with IsAvailable false. Example:
                    // partner outlets 1, 2, 3 and outlets [2] give three entries, of which only 2
                    // is available.
                    int[] allowedOutlets = jToken["outlets"].Values<int>().ToArray();
                    foreach (int id in allOutletsIds)
                    {
                        DOOutlet outletSettings = (defaultZoneSetting as DOOutlet).CloneObjectSerializable();
                        outletSettings.Id = id;
                        outletSettings.IsAvailable = allowedOutlets.Contains(id);
                        process.Outlets.Add(outletSettings);
                    }
                }

                if (process.Type.IsDeliveryOrCatering() && jToken["districts"] != null)
                {
                    JArray districts = jToken["districts"] as JArray;
                    process.Districts = new List<DODistrict>();
                    foreach (JToken districtJson in districts)
                    {
                        // Districts whose associated outlet is not among the partner's outlets are
                        // dropped; Value<int> yields 0 when the key is missing, so such a district
                        // is kept only if some outlet has id 0.
                        int associatedOutletId = districtJson.Value<int>("associatedOutletId");
                        if (allOutletsIds.Contains(associatedOutletId))
                        {
                            int districtId = districtJson["id"].ToObject<int>();
                            DODistrict districtSettings = (defaultZoneSetting as DODistrict).CloneObjectSerializable();
                            districtSettings.Id = districtId;
                            districtSettings.AssociatedOutletId = associatedOutletId;

                            // Polygon points are appended in array order to the cloned district's
                            // list.
                            if (districtJson["points"] != null)
                            {
                                foreach (JToken jPoint in districtJson["points"] as JArray)
                                {
                                    DOPolygonePoint point = new DOPolygonePoint();
                                    point.Latitude = jPoint["lat"].ToObject<double>();
                                    point.Longitude = jPoint["lon"].ToObject<double>();
                                    districtSettings.Points.Add(point);
                                }
                            }

                            districtSettings.ProcessId = process.Id;
                            process.Districts.Add(districtSettings);
                        }
                    }
                }

                // Custom settings are applied after all zones of the process exist, so they
                // override defaultSettings only for the listed ids; ids that match no zone are
                // ignored.
                if (jToken["customSettings"] != null)
                {
                    try
                    {
                        foreach (JToken jSetting in jToken["customSettings"] as JArray)
                        {
                            // The id list key follows the process type: districtsIds for delivery
                            // and catering, outletsIds otherwise.
                            foreach (int id in jSetting[process.Type == DoProcessType.Delivery || process.Type == DoProcessType.Catering ? "districtsIds" : "outletsIds"].Values<int>().ToList())
                            {
                                BaseDOZone zone = process.Type.IsDeliveryOrCatering()
                                    ? process.Districts.FirstOrDefault(arg => arg.Id == id)
                                    : process.Outlets.FirstOrDefault(arg => arg.Id == id);

                                if (zone != null)
                                {
                                    ParseSettings(jSetting, zone);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception here is logged as a warning and ends the remaining custom
                        // settings of this process, but the process is still added below.
                        LpLogger.LOG_W("Do Processes customSettings", e);
                    }
                }

                module.Processes.Add(process);
            }
            // Sorted with the process type's default comparer before being saved.
            module.Processes.Sort();

            module.Save();
        }

        /// <summary>
        /// Overlays one settings object onto a zone, writing only the fields that are present, so
        /// it serves both defaultSettings and each customSettings entry. Money values are read as
        /// text with the invariant culture, so "2.50" parses the same on every locale.
        /// </summary>
        private void ParseSettings(JToken jsonRoot, BaseDOZone zone)
        {
            if (jsonRoot["checkout"] != null)
            {
                JToken jCheckoutSettings = jsonRoot["checkout"];
                if (jCheckoutSettings["tax"] != null)
                {
                    zone.Tax = decimal.Parse((string)jCheckoutSettings["tax"], CultureInfo.InvariantCulture);
                }

                if (jCheckoutSettings["minimalOrderSum"] != null)
                {
                    zone.MinimalOrderSum = decimal.Parse((string)jCheckoutSettings["minimalOrderSum"], CultureInfo.InvariantCulture);
                }

                if (jCheckoutSettings["defaultTip"] != null)
                {
                    zone.DefaultTip = decimal.Parse((string)jCheckoutSettings["defaultTip"], CultureInfo.InvariantCulture);
                }

                if (jCheckoutSettings["tips"] != null)
                {
                    zone.Tips = jCheckoutSettings["tips"].Values<decimal>().ToList();
                }

                if (jCheckoutSettings["paymentTypes"] != null)
                {
                    zone.PaymentTypes = jCheckoutSettings["paymentTypes"].ToObject<List<Payment.Model.PaymentMethodType>>();
                }
            }

            // Delivery settings apply only to districts; on outlet zones they are skipped.
            if (jsonRoot["deliverySettings"] != null && zone is DODistrict)
            {
                JToken jDeliverySettings = jsonRoot["deliverySettings"];
                DODistrict district = (DODistrict)zone;
                // Unlike the guarded fields, feePercent is always written: Value<int> returns 0
                // when the key is absent, so a custom entry without it resets a default percentage
                // to 0.
                district.FeePercent = jDeliverySettings.Value<int>("feePercent");

                if (jDeliverySettings["feeFix"] != null)
                {
                    district.FeeFix = decimal.Parse((string)jDeliverySettings["feeFix"], CultureInfo.InvariantCulture);
                }

                if (jDeliverySettings["minimalOrderSumForZeroFee"] != null)
                {
                    district.MinimalOrderSumForZeroFee =decimal.Parse((string)jDeliverySettings["minimalOrderSumForZeroFee"], CultureInfo.InvariantCulture);
                }

                // A missing or zero timeInterval leaves the previous picker interval unchanged.
                int interval = jDeliverySettings.Value<int>("timeInterval");
                if (interval != 0)
                {
                    district.TimePickerInterval = interval;
                }

                if (jDeliverySettings["externalIntegration"] != null)
                {
                    // Only the POSTMATES vendor is recognised; any other value leaves
                    // ExternalVendor as it was.
                    if((string)jDeliverySettings["externalIntegration"]["integrationVendor"] == "POSTMATES")
                    {
                        var postmatesVendor = new DoPostmatesVendor();
                        district.ExternalVendor = postmatesVendor;
                    }
                }
            }

            if (jsonRoot["enableOrderWhileNotWorking"] != null)
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case, which covers a
                // JSON boolean cast to string.
                zone.EnableOrderWhileNotWorking = Convert.ToBoolean((string)jsonRoot["enableOrderWhileNotWorking"]);
            }
            // These time values must be read before workingHours below, because the working days
            // copy them.
            if (jsonRoot["defaultExecutionTime"] != null)
            {
                zone.DefaultExecutionTime = jsonRoot["defaultExecutionTime"].ToObject<int>();
            }
            if (jsonRoot["onlineOrderDeliveryTime"] != null)
            {
                zone.OnlineOrderDeliveryTime = jsonRoot["onlineOrderDeliveryTime"].ToObject<int>();
            }
            if (jsonRoot["onlineOrderCookingTime"] != null)
            {
                zone.OnlineOrderCookingTime = jsonRoot["onlineOrderCookingTime"].ToObject<int>();
            }
            if (jsonRoot["onlineOrderStartTimeOffset"] != null)
            {
                zone.OnlineOrderStartTimeOffset = jsonRoot["onlineOrderStartTimeOffset"].ToObject<int>();
            }
            if (jsonRoot["onlineOrderEndTimeOffset"] != null)
            {
                zone.OnlineOrderEndTimeOffset = jsonRoot["onlineOrderEndTimeOffset"].ToObject<int>();
            }

            if (jsonRoot["workingHours"] != null)
            {
                // Replaces the zone's days entirely with the parsed ones, seeded with the zone's
                // current time values.
                zone.WorkingDays = ParseWorkingDays(jsonRoot["workingHours"] as JArray,
                    zone.DefaultExecutionTime,
                    zone.OnlineOrderStartTimeOffset,
                    zone.OnlineOrderEndTimeOffset,
                    zone.OnlineOrderCookingTime,
                    zone.OnlineOrderDeliveryTime);
            }
            else
            {
                // It is necessary to fill some default values for working days
                // Otherwise validation of input data does not work

                zone.WorkingDays = zone.WorkingDays.CloneObjectSerializable();
                // The values are rewritten on a clone, so the day objects in the list the zone
                // held before are not changed in place.
                foreach (WorkingDay workingDay in zone.WorkingDays)
                {
                    workingDay.DeliveryTime = zone.OnlineOrderDeliveryTime;
                    workingDay.CookingTime = zone.OnlineOrderCookingTime;
                    workingDay.StartOffset = zone.OnlineOrderStartTimeOffset;
                    workingDay.EndOffset = zone.OnlineOrderEndTimeOffset;
                    workingDay.DefaultExecutionTime = zone.DefaultExecutionTime;
                }
            }

            // Peaks are matched to the working days just set. Peaks for a day without a working
            // day are dropped, and days with no peak keep their previous peak setup.
            if (jsonRoot["peakHours"] != null)
            {
                List<PeakInterval> peakIntervals = ParsePeakHours(jsonRoot["peakHours"] as JArray);
                foreach (WorkingDay workingDay in zone.WorkingDays)
                {
                    var daySpecificPeaks = peakIntervals.Where(arg => arg.Day == workingDay.Day);
                    if (daySpecificPeaks.Count() > 0)
                    {
                        workingDay.SetupPeakIntervals(daySpecificPeaks.ToList());
                    }
                }
            }

            if (jsonRoot["maxCheckoutPeriod"] != null)
            {
                // Each checkout period bound is written only when present, so otherwise the 3 or 8
                // set on the template survives.
                zone.MaxCheckoutPeriod = jsonRoot.Value<int>("maxCheckoutPeriod");
            }
            if (jsonRoot["minCheckoutPeriod"] != null)
            {
                zone.MinCheckoutPeriod = jsonRoot.Value<int>("minCheckoutPeriod");
            }
            if (jsonRoot["driveThruEnabled"] != null)
            {
                // The flag is inverted: driveThruEnabled true hides the drive-thru message, and
                // false shows it.
                zone.ShowDriveThruMessage = !jsonRoot.Value<bool>("driveThruEnabled");
            }
        }

        /// <summary>
        /// Groups the schedule entries by day. Each entry lists days, a start time and a duration,
        /// and a day named in several entries gets one WorkingDay with several intervals. The
        /// offsets and times passed in are copied into each new WorkingDay.
        /// </summary>
        private List<WorkingDay> ParseWorkingDays(JArray root, int defaultExecution, int delayAfterOpening, int stopBeforeClosing, int cookingTime, int deliveryTime)
        {
            List<WorkingDay> result = new List<WorkingDay>();
            foreach (JToken jInterval in root)
            {
                List<string> days = jInterval["days"].Values<string>().ToList();
                string startTime = ((object) jInterval["from"]).ToString();
                int duration = int.Parse((string)jInterval["duration"]);

                foreach (string day in days)
                {
                    // Days are matched by their parsed DayOfWeek, so two spellings that parse to
                    // the same day share one entry.
                    WorkingDay workingDay = result.FirstOrDefault(arg => arg.Day == LpDateTime.ParseServerDay(day));
                    if (workingDay == null)
                    {
                        workingDay = new WorkingDay(day, delayAfterOpening, stopBeforeClosing, defaultExecution, cookingTime, deliveryTime);
                        result.Add(workingDay);
                    }

                    workingDay.Intervals.Add(new WorkingDayInterval(day, duration, startTime));
                }
            }

            result.Sort(Comparators.WorkingDayComparator);

            // With a single day there is no previous day to pair it with, so the midnight pass is
            // skipped.
            if (result.Count > 1)
            {
                foreach (DayOfWeek day in (DayOfWeek[])Enum.GetValues(typeof(DayOfWeek)))
                {
                    if (!GetWorkingDay(day, out WorkingDay currentDayWithIntervals))
                    {
                        continue;
                    }

                    if (!GetWorkingDay(getPreviousDay(day), out WorkingDay previousDayWithIntervals))
                    {
                        continue;
                    }

                    currentDayWithIntervals.Intervals.Sort();
                    previousDayWithIntervals.Intervals.Sort();

                    // Each day in the result was created together with its first interval, so
                    // these lists are not empty, and the sorts above put the day's ends first and
                    // last. A previous day ending at ZeroTo followed by a day starting at ZeroFrom
                    // is flagged as one span across midnight, and Sunday pairs with Saturday.
                    if (previousDayWithIntervals.Intervals.LastOrDefault().To == WorkingDay.ZeroTo && currentDayWithIntervals.Intervals.FirstOrDefault().From == WorkingDay.ZeroFrom)
                    {
                        currentDayWithIntervals.IsWasTransitThroughMidnight = true;
                        previousDayWithIntervals.IsWillTransitThroughMidnight = true;
                    }
                }
            }
            return result;

            // Monday -> Sunday
            // Sunday -> Saturday
            DayOfWeek getPreviousDay(DayOfWeek i)
            {
                // Adding 6 and taking mod 7 steps back one day without going negative: (1 + 6) % 7
                // = 0 and (0 + 6) % 7 = 6.
                return (DayOfWeek)((int)(i + 6) % 7);
            }

            bool GetWorkingDay(DayOfWeek dayEnum, out WorkingDay parsedDay)
            {
                // Searches the list being built, so it only finds days named in workingHours.
                parsedDay = result.FirstOrDefault(workingDay => workingDay.Day == dayEnum);
                return parsedDay != null;
            }
        }

        /// <summary>
        /// Flattens peak-hour entries into one PeakInterval per listed day, so an entry naming
        /// three days yields three intervals with the same times.
        /// </summary>
        private List<PeakInterval> ParsePeakHours(JArray root)
        {
            List<PeakInterval> result = new List<PeakInterval>();
            foreach (JToken jInterval in root)
            {
                List<string> days = jInterval["days"].Values<string>().ToList();
                string startTime = ((object) jInterval["from"]).ToString();
                int duration = int.Parse((string)jInterval["duration"]);

                // deliveryTime and cookingTime are optional and default to 0, while executionTime
                // is required and int.Parse throws when it is missing.
                int deliveryTime = 0;
                if (jInterval["deliveryTime"] != null)
                {
                    deliveryTime = int.Parse((string)jInterval["deliveryTime"]);
                }

                int cookingTime = 0;
                if (jInterval["cookingTime"] != null)
                {
                    cookingTime = int.Parse((string)jInterval["cookingTime"]);
                }

                int executionTime = int.Parse((string)jInterval["executionTime"]);
                foreach (string day in days)
                {
                    result.Add(new PeakInterval(day, duration, executionTime, startTime, cookingTime, deliveryTime));
                }
            }

            return result;
        }
    }
}
