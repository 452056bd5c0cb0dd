/*
 * Copies UTM values from a name-to-value dictionary into the module's shared UtmData, flags that
 * data for the next sync request, and pushes a dictionary built from it to the logger tracker.
 * Each UtmType is mapped to its utm_ key and looked up, and a value is stored only when it is
 * non-empty. Keys that are absent or empty on this call therefore keep whatever value an earlier
 * call stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Analytics.Model;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;

namespace SyveTor.Analytics
{
    public partial class AnalyticsModule
    {
        public void ParseUtmParametersIfNeeded(Dictionary<string, string> queryItems, bool isReceivedFromRegister)
        {
            if (queryItems.IsNullOrEmpty())
            {
                LpLogger.LOG_I("AnalyticsModule.ParseUtmParametersIfNeeded(): no utm parameters received.");

                return;
            }

            foreach (var utmType in (UtmType[])Enum.GetValues(typeof(UtmType)))
            {
                GetUtmParameter(queryItems, utmType);
            }

            // These flags are set even when no value was stored. For example, a dictionary with
            // three null values still marks the data for sending and overwrites the install flag.
            UtmData.IsInstalledViaCampaign = isReceivedFromRegister;
            UtmData.ShouldBeSentInNextSync = true;

            SetUtmDataToLoggerTracker();
        }

        #region Private

        /// <summary>
        /// The first switch only maps the type to its key name; the second stores the value into
        /// the matching UtmData field.
        /// </summary>
        private void GetUtmParameter(Dictionary<string, string> queryItems, UtmType utmType)
        {
            var name = "";
            switch (utmType)
            {
                case UtmType.Source:
                    name = "utm_source";
                    break;
                case UtmType.Medium:
                    name = "utm_medium";
                    break;
                case UtmType.Campaign:
                    name = "utm_campaign";
                    break;
            }

            // A UtmType with no case in the switch leaves name empty and is ignored.
            if (name.IsNullOrEmpty())
            {
                return;
            }

            var hasValue = queryItems.TryGetValue(name, out var utmValue);
            // Example: {"utm_source": null} from the smart-landings path stops here, and
            // UtmData.Source keeps its previous value.
            if (!hasValue || utmValue.IsNullOrEmpty())
            {
                LpLogger.LOG_I($"AnalyticsModule.GetUtmParameter(): no utm parameter received for UtmType {utmType}.");
                return;
            }

            LpLogger.LOG_I($"AnalyticsModule.GetUtmParameter(): received value for utm parameter {name}: {utmValue}.");

            switch (utmType)
            {
                case UtmType.Source:
                    UtmData.Source = utmValue;
                    break;
                case UtmType.Medium:
                    UtmData.Medium = utmValue;
                    break;
                case UtmType.Campaign:
                    UtmData.Campaign = utmValue;
                    break;
            }
        }


        private void SetUtmDataToLoggerTracker()
        {
            // Only the first LpLoggerTracker in Trackers receives the dictionary. With none
            // registered, the UTM data still goes out in sync but not to the logger.
            var loggerTracker = Trackers
                .FirstOrDefault(tracker => tracker is LpLoggerTracker);

            if (loggerTracker != null)
            {
                (loggerTracker as LpLoggerTracker).UtmParametersDictionary = UtmData.GetUtmParametersDictionary();
            }
        }

        #endregion
    }
}
