/*
 * Posts the user's client id to the processes endpoint and rebuilds the module's process list from
 * the reply. The reply supplies the list version and title, and per process its type, id, form,
 * outlets or districts, and settings. Settings are applied in layers: "defaultSettings" fills a
 * template zone whose values are copied into every outlet or district, then each "customSettings"
 * entry overwrites fields on the zones it names by id. ParseSettings serves both layers and
 * changes only the fields present in its JSON. The module is saved once, after every process has
 * been built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering
{
	public class UpdateProcessesTask : BaseJsonTask
	{
		public UpdateProcessesTask() : base(HttpMethod.Post, false)
		{

		}

		public override string GetUrl() =>
			Server.GetDOPhoneServerUrl() + "/digitalordering/api/v1/processes";

		public override string GenerateRequest()
		{
			var obj = new JObject();
			// The request body is a single object: {"clientId": <the user's client id>}.
			obj.Add("clientId", Engine.Instance.User.ClientId);
			return obj.ToString();
		}

		public override void ParseAndApply(JObject root)
		{
			var module = DigitalOrderingModule.Instance;
			// version, and below each process's id and priority, go through long.Parse or
			// int.Parse, which throw when the value is absent or not numeric.
			module.ProcessesVersion = long.Parse((string)root["version"]);
			module.ProcessesTitle = (string)root["title"];

			var processesArr = root["processes"] as JArray;
			// The list is replaced before the loop and filled as each process is built; Save is
			// reached only after the loop finishes.
			module.Processes = new List<DOProcess>();
			foreach (var processJson in processesArr)
			{
				DOProcess process = new DOProcess();
				var typeStr = (string)processJson["type"];
				// Any other type string leaves Type unassigned, at whatever value a new DOProcess
				// holds.
				switch (typeStr)
				{
					case "DELIVERY":
						process.Type = DOProcess.Types.Delivery;
						break;
					case "PICKUP":
						process.Type = DOProcess.Types.TakeOut;
						break;
					case "EAT_IN":
						process.Type = DOProcess.Types.EatIn;
						break;
					case "CATERING":
						process.Type = DOProcess.Types.Catering;
						break;
				}

				process.Id = int.Parse((string)processJson["id"]);
				process.Title = (string)processJson["title"];
				process.Description = (string)processJson["description"];
				process.Priority = int.Parse((string)processJson["priority"]);
				// The form block is optional; without it FormId and FormVersion keep their
				// defaults.
				if (processJson["form"] != null)
				{
					process.FormId = int.Parse((string)processJson["form"]["id"]);
					process.FormVersion = long.Parse((string)processJson["form"]["version"]);
				}

				// The default zone is only created when "defaultSettings" is present. Without it,
				// districts and outlets fall back to the settings of their own constructors.
				BaseDOZone defaultZone = null;
				if (processJson["defaultSettings"] != null)
				{
					var defaultSettings = processJson["defaultSettings"];
					// The template's kind follows the process type so that it matches the zones
					// built below: a district for delivery and catering, an outlet for every other
					// type.
					if (process.Type == DOProcess.Types.Delivery)
						defaultZone = new DODistrict(2);
					else if (process.Type == DOProcess.Types.Catering)
						defaultZone = new DODistrict(7);
					else
						defaultZone = new DOOutlet(2);
					ParseSettings(defaultSettings, ref defaultZone);
				}

				if (process.Type == DOProcess.Types.TakeOut || process.Type == DOProcess.Types.EatIn)
				{
					if (processJson["outlets"] != null)
					{
						process.Outlets = new List<DOOutlet>();
						var aviableOutlets = processJson["outlets"].Values<int>();
						// One outlet is built for every outlet of the partner, not only those
						// listed. Partner outlets 1, 2 and 3 with "outlets": [2] give three
						// outlets, and only outlet 2 is available.
						foreach (var item in Engine.Instance.Partner.Outlets)
						{
							DOOutlet outlet;
							// With an outlet template, each setting is copied onto the new outlet;
							// otherwise the outlet keeps its constructor's settings.
							if (defaultZone is DOOutlet)
							{
								outlet = new DOOutlet();
								outlet.DefaultExecutionTime = defaultZone.DefaultExecutionTime;
								outlet.DefaultTip = defaultZone.DefaultTip;
								outlet.EnableOrderWhileNotWorking = defaultZone.EnableOrderWhileNotWorking;
								outlet.MinimalOrderSum = defaultZone.MinimalOrderSum;
								outlet.PaymentTypes = defaultZone.PaymentTypes;
								outlet.PeakHours = defaultZone.PeakHours;
								outlet.Tax = defaultZone.Tax;
								outlet.TimePickerInterval = defaultZone.TimePickerInterval;
								outlet.Tips = defaultZone.Tips;
								outlet.WorkingDays = defaultZone.WorkingDays;
								outlet.DelayAfterOpening = defaultZone.DelayAfterOpening;
								outlet.StopBeforeClosing = defaultZone.StopBeforeClosing;
								outlet.MaximumDaysForOrder = defaultZone.MaximumDaysForOrder;
								// Peak intervals are rebuilt from the copied PeakHours rather than
								// copied.
								outlet.SetupPeakIntervals(outlet.PeakHours);
							}
							else
								outlet = new DOOutlet(2);

							outlet.IsAvailable = aviableOutlets.Contains(item.Id);
							outlet.Id = item.Id;
							outlet.ProcessId = process.Id;
							process.Outlets.Add(outlet);
						}
					}
				}

				if (process.Type == DOProcess.Types.Delivery || process.Type == DOProcess.Types.Catering)
				{
					if (processJson["districts"] != null)
					{
						var districtsArr = processJson["districts"] as JArray;
						process.Districts = new List<DODistrict>();
						foreach (var districtJson in districtsArr)
						{
							DODistrict district;
							// District settings, including the fee fields and the external vendor,
							// are copied from a district template; without one the constructor
							// argument follows the process type.
							if (defaultZone is DODistrict)
							{
								district = new DODistrict();
								district.DefaultExecutionTime = defaultZone.DefaultExecutionTime;
								district.DefaultTip = defaultZone.DefaultTip;
								district.EnableOrderWhileNotWorking = defaultZone.EnableOrderWhileNotWorking;
								district.MinimalOrderSum = defaultZone.MinimalOrderSum;
								district.PaymentTypes = defaultZone.PaymentTypes;
								district.PeakHours = defaultZone.PeakHours;
								district.Tax = defaultZone.Tax;
								district.TimePickerInterval = defaultZone.TimePickerInterval;
								district.Tips = defaultZone.Tips;
								district.WorkingDays = defaultZone.WorkingDays;
								district.FeeFix = (defaultZone as DODistrict).FeeFix;
								district.FeePercent = (defaultZone as DODistrict).FeePercent;
								district.MinimalOrderSumForZeroFee = (defaultZone as DODistrict).MinimalOrderSumForZeroFee;
								district.DelayAfterOpening = defaultZone.DelayAfterOpening;
								district.StopBeforeClosing = defaultZone.StopBeforeClosing;
								district.MaximumDaysForOrder = defaultZone.MaximumDaysForOrder;
								district.ExternalVendor = (defaultZone as DODistrict).ExternalVendor;
							}
							else
								district = new DODistrict(process.Type == DOProcess.Types.Delivery ? 2 : 7);
							// Unlike outlets, every district has its peak intervals set up,
							// whether or not it came from a template.
							district.SetupPeakIntervals(district.PeakHours);

							district.Id = int.Parse((string)districtJson["id"]);
							if (districtJson["associatedOutletId"] != null)
							{
								district.AssociatedOutletId = int.Parse((string)districtJson["associatedOutletId"]);
							}
							// A district is defined by zip codes when "zipCodes" is present;
							// "points" is read only when it is not.
							if (districtJson["zipCodes"] != null)
							{
								district.ZipCodes = districtJson["zipCodes"].Values<string>().ToList();
							}
							else if (districtJson["points"] != null)
							{
								var pointsArray = districtJson["points"] as JArray;
								district.Points = new List<DOPolygonePoint>();
								foreach (var point in pointsArray)
								{
									var dOPoint = new DOPolygonePoint();
									// double.Parse here uses the invariant culture, like the
									// decimal parses in ParseSettings.
									dOPoint.Latitude = double.Parse((string)point["lat"], CultureInfo.InvariantCulture);
									dOPoint.Longitude = double.Parse((string)point["lon"], CultureInfo.InvariantCulture);
									district.Points.Add(dOPoint);
								}
							}

							district.ProcessId = process.Id;

							process.Districts.Add(district);
						}
					}
				}

				if (processJson["customSettings"] != null)
				{
					try
					{
						var customSettings = processJson["customSettings"] as JArray;
						foreach (var item in customSettings)
						{
							var zoneIds = item[process.Type == DOProcess.Types.Delivery || process.Type == DOProcess.Types.Catering ? "districtsIds" : "outletsIds"].Values<int>().ToList();
							foreach (var id in zoneIds)
							{
								BaseDOZone zone;
								if (process.Type == DOProcess.Types.Delivery || process.Type == DOProcess.Types.Catering)
									zone = process.Districts.FirstOrDefault(arg => arg.Id == id);
								else
									zone = process.Outlets.FirstOrDefault(arg => arg.Id == id);

								// Ids that match no zone of this process are skipped.
								if (zone != null)
								{
									ParseSettings(item, ref zone);
								}
							}
						}
					}
					catch
					{
					}
				}

				module.Processes.Add(process);
			}
			DigitalOrderingModule.Instance.Save();
		}

		/// <summary>
		/// Every key is optional, and an absent key leaves the zone's current value. Decimals are
		/// parsed with the invariant culture, so "8.5" reads as 8.5 whatever the device culture;
		/// int.Parse uses the current culture.
		/// </summary>
		void ParseSettings(JToken defaultRoot, ref BaseDOZone defaultZone)
		{
			if (defaultRoot["checkout"] != null)
			{
				var checkout = defaultRoot["checkout"];
				if (checkout["tax"] != null)
				{
					defaultZone.Tax = decimal.Parse((string)checkout["tax"], CultureInfo.InvariantCulture);
				}

				if (checkout["minimalOrderSum"] != null)
				{
					defaultZone.MinimalOrderSum = decimal.Parse((string)checkout["minimalOrderSum"], CultureInfo.InvariantCulture);
				}

				if (checkout["defaultTip"] != null)
				{
					defaultZone.DefaultTip = int.Parse((string)checkout["defaultTip"]);
				}

				if (checkout["tips"] != null)
				{
					defaultZone.Tips = checkout["tips"].Values<int>().ToList();
				}

				if (checkout["paymentTypes"] != null)
				{
					defaultZone.PaymentTypes = ParsePaymentTypes(checkout["paymentTypes"].Values<string>().ToList());
				}
			}

			// Delivery settings apply only to districts and are ignored for outlets.
			if (defaultRoot["deliverySettings"] != null && defaultZone is DODistrict)
			{
				var deliverySettings = defaultRoot["deliverySettings"];
				var district = (DODistrict)defaultZone;
				if (deliverySettings["feePercent"] != null)
				{
					district.FeePercent = int.Parse((string)deliverySettings["feePercent"]);
				}

				if (deliverySettings["feeFix"] != null)
				{
					district.FeeFix = decimal.Parse((string)deliverySettings["feeFix"], CultureInfo.InvariantCulture);
				}

				if (deliverySettings["minimalOrderSumForZeroFee"] != null)
				{
					district.MinimalOrderSumForZeroFee = decimal.Parse((string)deliverySettings["minimalOrderSumForZeroFee"], CultureInfo.InvariantCulture);
				}

				if (deliverySettings["timeInterval"] != null)
				{
					district.TimePickerInterval = int.Parse((string)deliverySettings["timeInterval"]);
				}

				if (deliverySettings["maximumDaysForOrder"] != null)
				{
					district.MaximumDaysForOrder = deliverySettings["maximumDaysForOrder"].ToObject<int>();
				}

				if (deliverySettings["externalIntegration"] != null)
				{
					var extInteg = deliverySettings["externalIntegration"];
					var provider = (string)extInteg["integrationVendor"];
					// Only one vendor string is recognised; any other leaves ExternalVendor as it
					// was.
					if (provider == "POSTMATES")
					{
						var postmatesVendor = new DoPostmatesVendor();
						postmatesVendor.Url = (string)extInteg["vendorSettings"]["url"];
						postmatesVendor.Key = (string)extInteg["vendorSettings"]["key"];
						postmatesVendor.CustomerId = (string)extInteg["vendorSettings"]["customerId"];
						district.ExternalVendor = postmatesVendor;
					}
				}
			}

			if (defaultRoot["enableOrderWhileNotWorking"] != null)
			{
				// Convert.ToBoolean accepts "true" or "false" in any case and throws
				// FormatException for other text.
				defaultZone.EnableOrderWhileNotWorking = Convert.ToBoolean((string)defaultRoot["enableOrderWhileNotWorking"]);
			}

			if (defaultRoot["defaultExecutionTime"] != null)
			{
				defaultZone.DefaultExecutionTime = int.Parse((string)defaultRoot["defaultExecutionTime"]);
			}

			if (defaultRoot["onlineOrderStartTimeOffset"] != null)
			{
				defaultZone.DelayAfterOpening = int.Parse((string)defaultRoot["onlineOrderStartTimeOffset"]);
			}

			if (defaultRoot["onlineOrderEndTimeOffset"] != null)
			{
				defaultZone.StopBeforeClosing = int.Parse((string)defaultRoot["onlineOrderEndTimeOffset"]);
			}

			if (defaultRoot["peakHours"] != null)
			{
				defaultZone.PeakHours = ParsePeakHours(defaultRoot["peakHours"] as JArray);
			}

			if (defaultRoot["workingHours"] != null)
			{
				defaultZone.WorkingDays = ParseWorkingDays(defaultRoot["workingHours"] as JArray);
			}

			// This runs even when "peakHours" is absent, so the peak intervals match whatever
			// PeakHours the zone now holds.
			defaultZone.SetupPeakIntervals(defaultZone.PeakHours);
		}

		/// <summary>
		/// Working hours are grouped by day name: each day gets one WorkingDay with one interval
		/// for every entry that lists it. Entries {"days": ["A", "B"], "from": "09:00"} and
		/// {"days": ["A"], "from": "18:00"} give day A two intervals and day B one.
		/// </summary>
		List<WorkingDay> ParseWorkingDays(JArray root)
		{
			var list = new List<WorkingDay>();
			foreach (var item in root)
			{
				var daysStr = item["days"].Values<string>().ToList();
				// "from" is kept as raw text, and the interval parses it later.
				var fromStr = item["from"].ToString();
				var duration = int.Parse((string)item["duration"]);
				foreach (var day in daysStr)
				{
					var workingDay = list.FirstOrDefault(arg => arg.DayStr == day);
					if (workingDay == null)
					{
						workingDay = new WorkingDay() { DayStr = day };
						list.Add(workingDay);
					}

					workingDay.Intervals.Add(new WorkingDayInterval() { Duration = duration, FromStr = fromStr });
				}
			}

			return list;
		}

		List<Tuple<string, PeakInterval>> ParsePeakHours(JArray root)
		{
			// Unlike working hours, nothing is grouped here: each day of each entry adds its own
			// pair, so a day listed in two entries appears twice.
			var list = new List<Tuple<string, PeakInterval>>();
			foreach (var item in root)
			{
				var daysStr = item["days"].Values<string>().ToList();
				var fromStr = item["from"].ToString();
				var duration = int.Parse((string)item["duration"]);
				var executionTime = int.Parse((string)item["executionTime"]);
				foreach (var dayName in daysStr)
				{
					list.Add(new Tuple<string, PeakInterval>(dayName,
									  new PeakInterval()
									  {
										  FromStr = fromStr,
										  Duration = duration,
										  ExecutionTime = executionTime
									  }));
				}

			}

			return list;
		}

		List<PaymentMethod.Types> ParsePaymentTypes(List<string> paymentTypes)
		{
			// Unknown payment strings are dropped, while order and duplicates are kept, e.g.
			// ["CACHE_COURIER", "X"] gives [Cash].
			var result = new List<PaymentMethod.Types>();

			foreach (var item in paymentTypes)
			{
				switch (item)
				{
					case "BANK_CARD_APP":
						result.Add(PaymentMethod.Types.Card);
						break;
					case "BANK_CARD_COURIER":
						result.Add(PaymentMethod.Types.Terminal);
						break;
					case "CACHE_COURIER":
						result.Add(PaymentMethod.Types.Cash);
						break;
					case "APPLE_PAY":
						result.Add(PaymentMethod.Types.ApplePay);
						break;
					case "ANDROID_PAY":
						result.Add(PaymentMethod.Types.AndroidPay);
						break;
				}
			}

			return result;
		}


		public override bool IsAuthorizationNeeded() => true;

		public override bool ShouldEncryptRequest() => true;
	}
}
