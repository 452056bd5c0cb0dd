/*
 * Asks the server to approve one paid order, sending the client id and the order id in an
 * authorized, encrypted POST. If the reply's accepted flag is false, it shows an OK message with
 * the server's text and stops. Otherwise it finds the matching order in the module's list, marks
 * it approved, copies the version and status string from the reply, and saves the module.
 */
using System;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Texts;
using SyveTor.DigitalOrdering.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering
{
	public class ApproveTask : BaseJsonTask
	{
		public DOPaidOrder Order { get; }
		
		public ApproveTask(DOPaidOrder order) : base(HttpMethod.Post, false)
		{
			Order = order;
		}

		public override string GetUrl()
		{
			return $"{Server.GetDOPhoneServerUrl()}/digitalordering/api/v1/approve";
		}

		public override string GenerateRequest()
		{
			var json = new JObject();
			json.Add("clientId", Engine.Instance.User.ClientId);
			json.Add("orderId", Order.OrderId);
			
			return json.ToString();
		}

		public override void ParseAndApply(JObject root)
		{
			// The reply must carry accepted, and its text has to parse as a boolean, or this line
			// throws.
			var accepted = Convert.ToBoolean((root["accepted"]).ToString());
			var resultText = root["resultText"] != null ? (string)root["resultText"] : "";
			
			if (!accepted)
			{
				MessagesConstructor.CreateOkMessage(resultText ?? I18N.SORRY_FUNCTION_UNVAILABLE);
				return;
			}

			// The order is looked up by id so that the instance held in the module's list is the
			// one updated; with no match nothing changes and nothing is saved.
			var order = DigitalOrderingModule.Instance.Orders.FirstOrDefault(arg => arg.OrderId == Order.OrderId);
			if (order != null)
			{
				order.WasApproved = true;
				order.Version = Convert.ToInt64(root["version"].ToString());
				order.StatusString = (string) root["statusString"];
				DigitalOrderingModule.Instance.Save();
				return;
			}
		}

		public override bool IsAuthorizationNeeded()
		{
			return true;
		}

		public override bool ShouldEncryptRequest()
		{
			return true;
		}
	}
}
