/*
 * Parses the server's XML reply to a sync request and applies global settings as it goes. It
 * pushes the time-zone offset and feature list into the engine singleton, records the server
 * timestamp and any offered update, then passes the same root element to every registered sync
 * handler module. A separate static helper folds wipe directives into one flag mask.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Sync
{
    public class SyncResponse : BaseLpXmlResponse
    {
        public Int64 CurrentServerTimestamp { get; set; }
        public UpdateInfo UpdateInfo { get; set; }

        public override void Parse(XElement rootElement)
        {
            // When the reply has no time-zone-info element, the offset falls back to UTC+03:00
            // before it is handed to the engine.
            var timeZoneString = rootElement.Contains("time-zone-info")
                ? rootElement.Element("time-zone-info").GetAttributeValue("offset")
                : "UTC+03:00";

            Engine.Instance.SetTimeZoneOffset(timeZoneString);

            // A non-numeric value makes Convert.ToInt64 throw, which stops the parse before
            // features, update info and module handling.
            CurrentServerTimestamp = Convert.ToInt64(rootElement.GetAttributeValue("current-server-timestamp"));

            if (rootElement.Contains("features"))
                Engine.Instance.Model.Features = rootElement.GetElementsList("features", "feature")
                                                            .Select(featureElement => featureElement.GetAttributeValue("name"))
                                                            .ToList();

            // An update element is always reported as a polite update, and its build attribute
            // must parse as an int.
            if (rootElement.GetChild("update", out XElement updateElement))
            {
                UpdateInfo = new UpdateInfo(UpdateType.Polite,
                                            updateElement.GetAttributeValue("version"),
                                            Convert.ToInt32(updateElement.GetAttributeValue("build")),
                                            updateElement.GetAttributeValue("url"));
            }

            // Each module receives the whole root element, and an exception in one is logged so
            // the loop moves on to the next module.
            foreach (ISyncHandler module in Engine.Instance.GetModules<ISyncHandler>())
            {
                try
                {
                    module.ProceedWithSyncResponse(rootElement);
                }
                catch(Exception e)
                {
                    LpLogger.LOG_E("SyncResponse module: " + module.GetType().Name, e);
                }
            }
        }

        /// <summary>
        /// Searches all descendants, so wipe elements at any depth count. Repeated or overlapping
        /// types OR into the same mask, and no wipe elements yields Wipe.None. For example,
        /// wipe-logs plus wipe-keychain gives Logs | Keychain.
        /// </summary>
        public static Wipe ParseWipeElement(XElement rootElement)
        {
            Wipe wipeMask = Wipe.None;

            var wipeTypesList = rootElement.Descendants("wipe")
                                           .Select(wipeElement => wipeElement.GetAttributeValue("type"));

            foreach (string wipeType in wipeTypesList)
            {
                switch (wipeType)
                {
                    case "wipe-model":
                        wipeMask |= Wipe.Model;
                        break;
                    case "wipe-cards-images":
                        wipeMask |= Wipe.Images;
                        break;
                    case "wipe-sections-images":
                        wipeMask |= Wipe.Images;
                        break;
                    case "wipe-logs":
                        wipeMask |= Wipe.Logs;
                        break;
                    case "wipe-all":
                        wipeMask |= Wipe.Model | Wipe.Images | Wipe.Logs | Wipe.Keychain;
                        break;
                    case "wipe-keychain":
                        wipeMask |= Wipe.Keychain;
                        break;
                    default:
                        LpLogger.LOG_E("Unknown wipe type: " + wipeType, null);
                        break;
                }
            }

            return wipeMask;
        }
    }
}
