/*
 * Fetches the partner's digital-ordering processes with a POST that carries the client id,
 * rebuilds DigitalOrderingModule.Processes from the reply and then saves the module. For each
 * process, ParseAndApply builds one template zone: a district for delivery and catering, an outlet
 * otherwise. It fills that template from defaultSettings through ParseSettings, clones it per
 * partner outlet or per district whose associated outlet belongs to the partner, and then applies
 * customSettings on top of the matching clones. ParseSettings hands the nested arrays to
 * ParseWorkingDays, ParsePeakHours and ParsePaymentTypes, and values it parses earlier feed its
 * later steps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Loyalty;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    public class UpdateProcessesTask : BaseJsonTask
    {
        #region Constructor

        public UpdateProcessesTask() : base(HttpMethod.Post, false)
        {
        }

        #endregion

        #region Base methods

        public override string GetUrl()
        {
            return Server.GetDOPhoneServerUrl() + "/digitalordering/api/v1/processes";
        }

        /// <summary>
        /// The body holds only the client id of the engine's current user, serialized as a JSON
        /// object.
        /// </summary>
        public override string GenerateRequest()
        {
            var root = new JObject();
            root.Add("clientId", Engine.Instance.User.ClientId);
            return root.ToString();
        }

        /// <summary>
        /// Numeric fields are read as strings and parsed with int.Parse or long.Parse, so a missing
        /// or non-numeric value throws and stops the whole update; only errors inside
        /// customSettings are caught. Because Processes is cleared before the loop, such a throw
        /// leaves the list partly rebuilt, and Save at the end is not reached.
        /// </summary>
        public override void ParseAndApply(JObject root)
        {
            var module = DigitalOrderingModule.Instance;

            module.ProcessesVersion = long.Parse(root["version"].Value<string>());
            module.ProcessesTitle = root["title"].Value<string>();

            JArray jMainStatuses = root["processes"] as JArray;
            // Clearing first makes the reply replace the stored list rather than merge with it, so
            // processes absent from the reply disappear.
            module.Processes.Clear();

            foreach (var jStatus in jMainStatuses)
            {
                var status = new DOProcess();
                status.Type = jStatus.GetObject<DoProcessType>("type");
                status.Id = int.Parse(jStatus["id"].Value<string>());
                status.Title = jStatus["title"].Value<string>();
                status.Description = jStatus["description"].Value<string>();
                status.Priority = int.Parse(jStatus["priority"].Value<string>());
                if (jStatus["form"] != null)
                {
                    status.FormId = int.Parse(jStatus["form"]["id"].Value<string>());
                    status.FormVersion = long.Parse(jStatus["form"]["version"].Value<string>());
                }

                // The template zone carries the process-wide defaults. MaxCheckoutPeriod starts at
                // 8 for catering and at 3 for every other type, and a maxCheckoutPeriod key in
                // defaultSettings or customSettings overrides it in ParseSettings.
                BaseDOZone statusZone;

                if (status.Type == DoProcessType.Delivery)
                    statusZone = new DODistrict { MaxCheckoutPeriod = 3 };
                else if (status.Type == DoProcessType.Catering)
                    statusZone = new DODistrict { MaxCheckoutPeriod = 8 };
                else
                    statusZone = new DOOutlet { MaxCheckoutPeriod = 3 };
                // The template gets ProcessId so every clone inherits it; districts also set it
                // again after cloning.
                statusZone.ProcessId = status.Id;

                // Defaults must be applied before the clones are made, since each outlet and
                // district copy starts from this template's state.
                if (jStatus["defaultSettings"] != null)
                {
                    var settingsPart = jStatus["defaultSettings"];
                    ParseSettings(settingsPart, statusZone);
                }

                // Only the partner's own outlets take part: outlet entries are built from this
                // list and districts are filtered by it.
                var partnerOutlets = Engine.Instance.Partner.Outlets.Select(o => o.Id).ToList();

                if (status.Type == DoProcessType.PickUp || status.Type == DoProcessType.EatIn)
                {
                    if (jStatus["outlets"] != null)
                    {
                        status.Outlets = new List<DOOutlet>();

                        var associatedOutlets = jStatus["outlets"].Values<int>();

                        // The loop runs over the partner's outlets, not the server list, so every
                        // partner outlet gets an entry and IsAvailable records whether the server
                        // listed it. Example: partner outlets 1, 2 and 3 with server outlets [2,
                        // 7] give three entries, only outlet 2 available, and 7 is ignored.
                        foreach (var id in partnerOutlets)
                        {
                            // Each outlet receives a separate copy of the template, taken after
                            // defaultSettings and before customSettings, and then its own id.
                            var outlet = (statusZone as DOOutlet).CloneObjectSerializable<DOOutlet>();
                            outlet.Id = id;
                            outlet.IsAvailable = associatedOutlets.Contains(id);
                            status.Outlets.Add(outlet);
                        }
                    }
                }

                if (status.Type.IsDelivery())
                {
                    if (jStatus["districts"] != null)
                    {
                        var districts = jStatus["districts"] as JArray;
                        status.Districts = new List<DODistrict>();

                        foreach (var jDistrict in districts)
                        {
                            int outletId = jDistrict.Value<int>("associatedOutletId");
                            // Districts whose associated outlet is not one of the partner's
                            // outlets are dropped entirely.
                            if (partnerOutlets.Contains(outletId))
                            {
                                var id = jDistrict["id"].ToObject<int>();

                                var district = (statusZone as DODistrict).CloneObjectSerializable<DODistrict>();
                                district.Id = id;
                                district.AssociatedOutletId = outletId;
                                // Zip codes take precedence: when both zipCodes and points are
                                // present only the zip codes are read, and a district with neither
                                // keeps what its template copy had.
                                if (jDistrict["zipCodes"] != null)
                                {
                                    district.ZipCodes = jDistrict["zipCodes"].Values<string>().ToList();
                                }
                                else if (jDistrict["points"] != null)
                                {
                                    var jPoints = jDistrict["points"] as JArray;

                                    // Polygon points keep the server's order; lat and lon are read
                                    // as doubles.
                                    district.Points = new List<DOPolygonePoint>();
                                    foreach (var jPoint in jPoints)
                                    {
                                        var point = new DOPolygonePoint();

                                        point.Latitude = jPoint["lat"].ToObject<double>();
                                        point.Longitude = jPoint["lon"].ToObject<double>();

                                        district.Points.Add(point);
                                    }
                                }

                                district.ProcessId = status.Id;
                                status.Districts.Add(district);
                            }
                        }
                    }
                }

                // Custom settings override the defaults for selected zones only. Any exception in
                // this block is logged as a warning and the process is still added, with its zones
                // holding whatever was applied before the failing step.
                if (jStatus["customSettings"] != null)
                {
                    try
                    {
                        var jPartSettings = jStatus["customSettings"] as JArray;

                        foreach (var settingsPart in jPartSettings)
                        {
                            // The id list key depends on the process type: districtsIds for
                            // delivery and catering, outletsIds for every other type.
                            foreach (var id in settingsPart[status.Type == DoProcessType.Delivery ||
                                                                  status.Type == DoProcessType.Catering
                                    ? "districtsIds"
                                    : "outletsIds"].Values<int>().ToList())
                            {
                                BaseDOZone region;
                                // Ids with no matching outlet or district in the lists built above
                                // give null and are skipped.
                                if (!status.Type.IsDelivery())
                                {
                                    region = status.Outlets.FirstOrDefault(arg => arg.Id == id);
                                }
                                else
                                {
                                    region = status.Districts.FirstOrDefault(arg => arg.Id == id);
                                }

                                if (region != null)
                                {
                                    // One settings entry may target several zones; each one is
                                    // parsed from the same entry, on top of its defaults.
                                    ParseSettings(settingsPart, region);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LpLogger.LOG_W("Do Processes customSettings", e);
                    }
                }

                module.Processes.Add(status);
            }

            // Save runs once, after every process plus the new version and title are in place.
            DigitalOrderingModule.Instance.Save();
        }

        /// <summary>
        /// Every key is optional: only keys present in the JSON are applied, so for absent keys the
        /// zone keeps its values from the template or defaultSettings. Order matters where later
        /// steps read earlier results: execution time and offsets are set before working hours are
        /// built, and peak hours need the working days already in place.
        /// </summary>
        private void ParseSettings(JToken jsonRoot, BaseDOZone zone)
        {
            if (jsonRoot["menuType"] != null)
                zone.MenuType = jsonRoot.GetObject<Model.Menu.MenuType>("menuType");

            if (jsonRoot["checkout"] != null)
            {
                var checkoutPart = jsonRoot["checkout"];

                // Decimals use the invariant culture, so a dot separator parses whatever the
                // device culture; for example "7.5" becomes 7.5.
                if (checkoutPart["tax"] != null)
                    zone.Tax = decimal.Parse(checkoutPart["tax"].Value<string>(), CultureInfo.InvariantCulture);

                if (checkoutPart["minimalOrderSum"] != null)
                    zone.MinimalOrderSum = decimal.Parse(checkoutPart["minimalOrderSum"].Value<string>(), CultureInfo.InvariantCulture);

                if (checkoutPart["defaultTip"] != null)
                    zone.DefaultTip = int.Parse(checkoutPart["defaultTip"].Value<string>());

                if (checkoutPart["tips"] != null)
                    zone.Tips = checkoutPart["tips"].Values<int>().ToList();

                if (checkoutPart["paymentTypes"] != null)
                {
                    // Names are mapped to PaymentMethod.Types by ParsePaymentTypes, which drops
                    // names it does not recognize.
                    zone.PaymentTypes = ParsePaymentTypes(checkoutPart["paymentTypes"].Values<string>().ToList());
                }
            }

            // Delivery settings apply only to districts; for outlet zones this section is ignored
            // even when present.
            if (jsonRoot["deliverySettings"] != null && zone is DODistrict)
            {
                var deliveryPart = jsonRoot["deliverySettings"];
                var district = (DODistrict)zone;

                if (deliveryPart["feePercent"] != null)
                    district.FeePercent = int.Parse(deliveryPart["feePercent"].Value<string>());

                if (deliveryPart["feeFix"] != null)
                    district.FeeFix = decimal.Parse(deliveryPart["feeFix"].Value<string>(), CultureInfo.InvariantCulture);

                if (deliveryPart["minimalOrderSumForZeroFee"] != null)
                    district.MinimalOrderSumForZeroFee = decimal.Parse(deliveryPart["minimalOrderSumForZeroFee"].Value<string>(), CultureInfo.InvariantCulture);

                if (deliveryPart["timeInterval"] != null)
                    district.TimePickerInterval = int.Parse(deliveryPart["timeInterval"].Value<string>());

                if (deliveryPart["externalIntegration"] != null)
                {
                    var integrationRoot = deliveryPart["externalIntegration"];
                    var vendorInUse = integrationRoot["integrationVendor"].Value<string>();
                    // Only the POSTMATES value is handled; any other vendor leaves ExternalVendor
                    // as it was. The url, key and customerId fields under vendorSettings are read
                    // without null checks.
                    switch (vendorInUse)
                    {
                        case "POSTMATES":
                            var postmatesVendor = new DoPostmatesVendor();
                            postmatesVendor.Url = integrationRoot["vendorSettings"]["url"].Value<string>();
                            postmatesVendor.Key = integrationRoot["vendorSettings"]["key"].Value<string>();
                            postmatesVendor.CustomerId = integrationRoot["vendorSettings"]["customerId"].Value<string>();
                            district.ExternalVendor = postmatesVendor;
                            break;
                    }
                }
            }

            // The flag arrives as a string; Convert.ToBoolean accepts only true or false
            // (case-insensitive) and throws on other text.
            if (jsonRoot["enableOrderWhileNotWorking"] != null)
                zone.EnableOrderWhileNotWorking = Convert.ToBoolean(jsonRoot["enableOrderWhileNotWorking"].Value<string>());

            if (jsonRoot["defaultExecutionTime"] != null)
                zone.DefaultExecutionTime = jsonRoot["defaultExecutionTime"].ToObject<int>();

            if (jsonRoot["onlineOrderStartTimeOffset"] != null)
                zone.OnlineOrderStartTimeOffset = jsonRoot["onlineOrderStartTimeOffset"].ToObject<int>();

            if (jsonRoot["onlineOrderEndTimeOffset"] != null)
                zone.OnlineOrderEndTimeOffset = jsonRoot["onlineOrderEndTimeOffset"].ToObject<int>();

            // Working hours are built with the execution time and offsets parsed just above, and a
            // list from the JSON replaces the zone's previous working days completely.
            if (jsonRoot["workingHours"] != null)
            {
                var workingHoursRoot = jsonRoot["workingHours"] as JArray;
                zone.WorkingDays = ParseWorkingDays(workingHoursRoot, zone.DefaultExecutionTime, zone.OnlineOrderStartTimeOffset, zone.OnlineOrderEndTimeOffset);
            }
            else
            {
                // Without workingHours the inherited days are kept but copied first. Each day then
                // gets this entry's offsets and default execution time, so a customSettings change
                // to those values reaches days inherited from the defaults.
                zone.WorkingDays = zone.WorkingDays.CloneObjectSerializable<List<WorkingDay>>();
                foreach (var w in zone.WorkingDays)
                {
                    w.StartOffset = zone.OnlineOrderStartTimeOffset;
                    w.EndOffset = zone.OnlineOrderEndTimeOffset;
                    w.DefaultExecutionTime = zone.DefaultExecutionTime;
                }
            }

            // Peaks attach only to days that already have working hours; a peak for a day absent
            // from WorkingDays is discarded.
            if (jsonRoot["peakHours"] != null)
            {
                var peaksRoot = jsonRoot["peakHours"] as JArray;
                var peaks = ParsePeakHours(peaksRoot);

                foreach (var workingDay in zone.WorkingDays)
                {
                    // All peaks of one day are passed together, so a day with two peak entries
                    // receives both in a single SetupPeakIntervals call.
                    var peak = peaks.Where(arg => arg.Day == workingDay.Day);
                    if (peak.Count() > 0)
                    {
                        workingDay.SetupPeakIntervals(peak.ToList());
                    }
                }
            }

            if (jsonRoot["maxCheckoutPeriod"] != null)
            {
                zone.MaxCheckoutPeriod = jsonRoot.Value<int>("maxCheckoutPeriod");
            }

            if (jsonRoot["driveThruEnabled"] != null)
            {
                // The stored flag is the inverse of the JSON value: driveThruEnabled true sets
                // ShowDriveThruMessage to false.
                zone.ShowDriveThruMessage = !jsonRoot.Value<bool>("driveThruEnabled");
            }
        }

        /// <summary>
        /// Groups JSON entries by day: each entry lists several days with one start and duration,
        /// and each listed day gets one interval. Example: entry A with days X and Y plus entry B
        /// with day X give two WorkingDay objects, X with two intervals and Y with one. Days are
        /// matched through LpDateTime.ParseServerDay, so spellings that parse to the same day share
        /// one WorkingDay.
        /// </summary>
        private List<WorkingDay> ParseWorkingDays(JArray root, int defaultExecution, int delayAfterOpening, int stopBeforeClosing)
        {
            var result = new List<WorkingDay>();

            foreach (var jInterval in root)
            {
                var jDays = jInterval["days"].Values<string>().ToList();
                // The start is taken with ToString and passed unparsed to WorkingDayInterval.
                string starttime = jInterval["from"].ToString();
                int intervalDuration = int.Parse(jInterval["duration"].Value<string>());

                foreach (var day in jDays)
                {
                    var workingDay = result.FirstOrDefault(arg => arg.Day == LpDateTime.ParseServerDay(day));
                    if (workingDay == null)
                    {
                        workingDay = new WorkingDay(day, delayAfterOpening, stopBeforeClosing, defaultExecution);
                        result.Add(workingDay);
                    }

                    workingDay.Intervals.Add(new WorkingDayInterval(day, intervalDuration, starttime));
                }
            }

            return result;
        }

        /// <summary>
        /// Flattens peak entries into one PeakInterval per listed day, in input order. Nothing is
        /// grouped here; ParseSettings groups the result by day afterwards.
        /// </summary>
        private List<PeakInterval> ParsePeakHours(JArray root)
        {
            var peaksHours = new List<PeakInterval>();

            foreach (var peak in root)
            {
                var jDays = peak["days"].Values<string>().ToList();
                string timeFrom = peak["from"].ToString();
                int intervalDuration = int.Parse(peak["duration"].Value<string>());
                int executionTime = int.Parse(peak["executionTime"].Value<string>());

                foreach (var day in jDays)
                {
                    peaksHours.Add(new PeakInterval(
                                       day,
                                       intervalDuration,
                                       executionTime,
                                       timeFrom
                                   ));
                }
            }

            return peaksHours;
        }

        /// <summary>
        /// Maps server payment names to the enum in input order. Unrecognized names are dropped
        /// without error, and a repeated name is added each time it appears.
        /// </summary>
        private List<PaymentMethod.Types> ParsePaymentTypes(List<string> paymentTypes)
        {
            var resultTypes = new List<PaymentMethod.Types>();

            foreach (var paymentType in paymentTypes)
            {
                switch (paymentType)
                {
                    case "BANK_CARD_APP":
                        resultTypes.Add(PaymentMethod.Types.cash);
                        break;
                    case "BANK_CARD_OFFLINE":
                        resultTypes.Add(PaymentMethod.Types.cardOnPickUp);
                        break;
                    case "CASH_OFFLINE":
                        resultTypes.Add(PaymentMethod.Types.cashOnPickUp);
                        break;
                    case "APPLE_PAY":
                        resultTypes.Add(PaymentMethod.Types.applePay);
                        break;
                    case "ANDROID_PAY":
                        resultTypes.Add(PaymentMethod.Types.googlePay);
                        break;
                }
            }

            return resultTypes;
        }

        /// <summary>
        /// This endpoint requires authorization and encrypts its request, unlike the V2 tasks built
        /// on BaseDoTask.
        /// </summary>
        public override bool IsAuthorizationNeeded()
        {
            return true;
        }

        public override bool ShouldEncryptRequest()
        {
            return true;
        }

        #endregion
    }
}
