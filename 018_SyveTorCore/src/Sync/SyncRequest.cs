/*
 * Writes the sync request body: a request element with the request name, protocol version 9, the
 * client id and the sync type, and each sync handler module's content inside it.
 */
using System;
using System.Xml;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;

namespace SyveTor.Core.Sync
{
    /// <summary>
    /// The sync request: the client's identity and sync type, then what each sync handler
    /// module writes for the type.
    /// </summary>
    public class SyncRequest : BaseLpXmlRequest
    {
        private readonly SyncType _syncType;

        public SyncRequest(SyncType syncType) : base("sync")
        {
            _syncType = syncType;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            // The sync type goes out as its numeric value, cast to long.
            writer.WriteAttributeString("sync-type", ((long)_syncType).ToString());

            foreach (var handler in Engine.Instance.GetModules<ISyncHandler>())
            {
                // A handler that throws is logged and skipped, so the others still write and the
                // element is still closed.
                try
                {
                    handler.ProceedWithSyncRequest(writer, _syncType);
                }
                catch (Exception e)
                {
                    LpLogger.LOG_E("SyncRequest module: " + handler.GetType().Name, e);
                }
            }

            writer.WriteEndElement();
        }
    }
}
