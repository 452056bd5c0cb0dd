/*
 * Adds the module's pending UTM data to an outgoing sync request as a cpa-campaign element, and
 * clears the pending flag when a sync response arrives. The element is written only while
 * ShouldBeSentInNextSync is set. It gets one child per non-empty value, in enum order: utm-source,
 * utm-medium, utm-campaign.
 */
using System;
using SyveTor.Analytics.Model;
using SyveTor.Core.Logger;
using SyveTor.Core.Sync;
using SyveTor.Core.Utils;
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Analytics
{
    public partial class AnalyticsModule : ISyncHandler
    {
        #region Private

        private void WriteUtmParameter(XmlWriter writer, UtmType utmType)
        {
            var xmlName = string.Empty;
            var value = string.Empty;
            switch (utmType)
            {
                case UtmType.Campaign:
                    xmlName = "utm-campaign";
                    value = UtmData.Campaign ?? string.Empty;
                    break;
                case UtmType.Medium:
                    xmlName = "utm-medium";
                    value = UtmData.Medium ?? string.Empty;
                    break;
                case UtmType.Source:
                    xmlName = "utm-source";
                    value = UtmData.Source ?? string.Empty;
                    break;
            }
            // A null field has already become empty through ??, so this one check covers both
            // cases; empty values are left out rather than written as empty elements.
            if (value.IsNullOrEmpty())
            {
                LpLogger.LOG_I($"AnalyticsModule.WriteUtmParameter(): received empty {xmlName} parameter value. Won't be sent in Sync.");
                return;
            }

            writer.WriteStartElement(xmlName);
            writer.WriteString(value);
            writer.WriteEndElement();
        }

        #endregion
        /// <summary>
        /// The sync type is not checked, so the data goes into whichever request comes first while
        /// the flag is set.
        /// </summary>
        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            if (!UtmData.ShouldBeSentInNextSync)
            {
                return;
            }

            LpLogger.LOG_I("AnalyticsModule.ProceedWithSyncRequest(): got fresh utm data, adding it to Sync request.");

            writer.WriteStartElement("cpa-campaign");
            writer.WriteAttributeString("installed-via-campaign", UtmData.IsInstalledViaCampaign ? "true" : "false");
            // The cpa-campaign element and its attribute are written even if all three children
            // end up omitted.
            foreach (var utmType in (UtmType[])Enum.GetValues(typeof(UtmType)))
            {
                WriteUtmParameter(writer, utmType);
            }
            writer.WriteEndElement();
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            // The response content is not examined: any sync response clears the flag, and the
            // data is sent again only after a new parse sets it.
            UtmData.ShouldBeSentInNextSync = false;
        }
    }
}
