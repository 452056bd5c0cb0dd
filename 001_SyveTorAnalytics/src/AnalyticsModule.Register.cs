/*
 * Handles the register response: when it carries an initial-action element, that element's text
 * goes to the smart-landings parser as encoded JSON with the register flag set to true. Any UTM
 * values found there are then marked as coming from a campaign install.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using SyveTor.Analytics.Model;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using Newtonsoft.Json.Linq;

namespace SyveTor.Analytics
{
    public partial class AnalyticsModule : IRegisterHandler
    {
        #region IRegisterHandler

        public void ProceedWithRegisterResponse(XElement element)
        {
            ParseUtmParametersFromElement(element);
        }

        #endregion

        #region Private

        private void ParseUtmParametersFromElement(XElement rootElement)
        {
            // Without initial-action, the register response leaves UtmData untouched and queues
            // nothing for the next sync.
            if (!rootElement.Contains("initial-action"))
            {
                return;
            }

            LpLogger.LOG_I("AnalyticsModule.ParseUtmParametersFromElement(): Received \"initial-action\" in Register Response. Trying to parse utm parameters from it.");

            // The explicit string cast reads the element's text content, which is expected to be
            // HTML-encoded JSON.
            var encodedJson = (string)rootElement.Element("initial-action");

            ProceedWithSmartLandingsEncodedJsonString(encodedJson, true);
        }

        #endregion
    }
}
