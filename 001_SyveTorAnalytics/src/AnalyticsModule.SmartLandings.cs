/*
 * Pulls the analytics block out of an HTML-encoded JSON string and passes its three UTM values,
 * keyed by their utm_ names, to ParseUtmParametersIfNeeded. The isFromRegister flag is passed
 * through unchanged; the register path calls this with true.
 */
using System.Collections.Generic;
using SyveTor.Core.Logger;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Utils;
using Newtonsoft.Json.Linq;

namespace SyveTor.Analytics
{
    public partial class AnalyticsModule : ISmartLandingsHandler
    {
        /// <summary>
        /// JObject.Parse throws on malformed JSON, and nothing here catches it, so the exception
        /// reaches the caller.
        /// </summary>
        public void ProceedWithSmartLandingsEncodedJsonString(string encodedJson, bool isFromRegister)
        {
            // Decode before parsing, since entities such as &quot; would otherwise break the JSON.
            var analyticsSectionJsonToken = JObject.Parse(System.Web.HttpUtility.HtmlDecode(encodedJson))["analytics"];

            if (analyticsSectionJsonToken.IsNullOrEmpty())
            {
                LpLogger.LOG_I("AnalyticsModule.ProceedWithSmartLandingsEncodedJsonString(): \"analytics\" block is missing in \"initial-action\" block. Nothing to parse.");

                return;
            }

            // A key absent from the block gives null here. The dictionary still holds all three
            // keys, and GetUtmParameter later skips null or empty values.
            var source = analyticsSectionJsonToken["utm_source"]?.ToString();
            var medium = analyticsSectionJsonToken["utm_medium"]?.ToString();
            var campaign = analyticsSectionJsonToken["utm_campaign"]?.ToString();

            var utmParameters = new Dictionary<string, string>
            {
                {"utm_source", source },
                { "utm_medium", medium },
                { "utm_campaign", campaign }
            };

            ParseUtmParametersIfNeeded(utmParameters, isFromRegister);
        }
    }
}
