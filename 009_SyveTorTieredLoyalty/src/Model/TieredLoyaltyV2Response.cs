/*
 * Maps the tier endpoint's JSON to a TieredLoyaltyV2Data and publishes it. An accepted reply
 * stores the data and the current grade, a rejected one clears both, and either way both modules
 * are saved.
 */
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Content;

using Newtonsoft.Json.Linq;

using System.Linq;

namespace SyveTor.TieredLoyalty.Model
{
	public class TieredLoyaltyV2Response : BaseLpJsonResponse
	{
		protected override void ParseJson(JObject jsonRoot)
		{
			var data = jsonRoot.ToObject<TieredLoyaltyV2Data>();

			// A null mapping returns before any state changes or any save.
			if (data == null)
            {
				return;
            }

			if (!data.Accepted)
			{
				LpLogger.LOG_I("TieredLoyaltyV2Response: request wasn't accepted. Reason: " + (data.Errors?.FirstOrDefault() ?? "n/a"));

				TieredLoyaltyModule.Instance.Model.TierV2Data = null;
				ContentModule.Instance.Model.CurrentTieredLoyaltyGrade = null;
			}
			else
			{
				TieredLoyaltyModule.Instance.Model.TierV2Data = data;
				ContentModule.Instance.Model.CurrentTieredLoyaltyGrade = TieredLoyaltyModule.Instance.GetCurrentGrade();
			}

			ContentModule.Instance.Save();
			TieredLoyaltyModule.Instance.Save();
		}
	}
}
