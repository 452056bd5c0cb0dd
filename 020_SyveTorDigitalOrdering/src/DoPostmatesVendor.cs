using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates;
using SyveTor.Partner;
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

		/// <summary>
		/// Minutes the courier needs, as the precheck reports them; the zone's execution time is
		/// at least this.
		/// </summary>
		public int ExecutionTimeDuration { get; set; }
		
		public DoPostmatesVendor() : base(IntegrationType.Postmates) { }

		/// <summary>
		/// Couriers call a North American number: ten digits (after an optional country code 1)
		/// whose area code does not start with 0 or 1.
		/// </summary>
		public bool CheckPhoneNumber(string phone)
		{
			var digits = new string((phone ?? "").Where(char.IsDigit).ToArray());
			if (digits.Length == 11 && digits[0] == '1')
			{
				digits = digits.Substring(1);
			}

			return digits.Length == 10 && digits[0] >= '2';
		}
		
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
				
				var pickUpAddress = PartnerModule.Instance.Outlets
					.FirstOrDefault(arg => arg.Id == outletId).Address;

				var request = new PostmatesRequest(Url, pickUpAddress, dropOffAddress, CustomerId, Key);
				var webResponse = await Engine.Instance.WebController.GetResponseAsync<PostmatesResponse>(request);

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

				// The fee arrives in cents and the duration in minutes; PostmatesResponse converts them.
				DeliveryFee = webResponse.DeliveryFee;
				MinimalExecutionTime = webResponse.MinimalExecutionTime;
				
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
