using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Zones;
using Newtonsoft.Json.Linq;


namespace SyveTor.DigitalOrdering
{
	[Serializable]
	public class DoPostmatesVendor : DoDeliveryExternalVendor
	{
		public string CustomerId { get; set; }
		
		public string Key { get; set; }
		
		public decimal DeliveryFee { get; set; }

		public int MinimalExecutionTime { get; set; }
		
		public DoPostmatesVendor() : base(IntegrationType.Postmates) { }
		
		/// <summary>
		/// Requests a delivery quote from the current zone's outlet to the order's drop-off
		/// address; any failure, including a zone that is not a district or an unknown outlet,
		/// returns false.
		/// </summary>
		public override async Task<bool> GetNecessaryInfo()
		{
			try
			{
				var zone = DigitalOrderingModule.Instance.CurrentOrder.CurrentZone as DODistrict;
				var outletId = zone.AssociatedOutletId;
				var url = $"{Url}/customers/{CustomerId}/delivery_quotes";
				
				var dropOffAddress = DigitalOrderingModule.Instance.CurrentOrder.DeliveryPlace?.Address;
				LpLogger.LOG_I("Postmates: drop off address: " + dropOffAddress);
				
				var pickUpAddress = Engine.Instance.Partner.Outlets
					.FirstOrDefault(arg => arg.Id == outletId).Address;
				
				var client = Engine.Instance.Core.GetWebClient(url, HttpMethod.Post, 50);
				client.SetUserAgent("Mozilla/5.0");
				// Basic auth with the key as user name and an empty password, hence the trailing
				// colon.
				client.AddHeader("authorization", "Basic " + Crypto.LpEncryptString($"{Key}:"));
				client.AddHeader("Content-Type", "application/x-www-form-urlencoded");
				client.AddParameter("pickup_address", pickUpAddress);
				client.AddParameter("dropoff_address", dropOffAddress);
				var webResponse = await client.GetResponseAsync();

				if (webResponse.ErrorException != null)
				{
					LpLogger.LOG_W("Postmates is not responding with exception: " + webResponse.ErrorException?.ToString());
					return false;
				}

				if (webResponse.StatusCode != HttpStatusCode.OK)
				{
					LpLogger.LOG_W("Postmates is not responding with OK: " + webResponse.Content);
					return false;
				}

				LpLogger.LOG_I("Postmates responded with OK content: " + webResponse.Content);

				var jsonResponse = JObject.Parse(webResponse.Content);

				// The fee arrives in cents; for example "1250" becomes 12.50.
				DeliveryFee = Convert.ToDecimal((string) jsonResponse["fee"]) / 100;
				// Duration is stored unchanged as the minimal execution time.
				var duration = jsonResponse["duration"].ToObject<int>();
				MinimalExecutionTime = duration;

				new SendLogsTask(true).Execute();
				
				return true;
			}
			catch (Exception e)
			{
				LpLogger.LOG_E("[DoPostmatesVendor] GetNecessaryInfo: ", e);
				return false;
			}
		}
	}
}
