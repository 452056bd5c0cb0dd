using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Core.Sync
{
    /// <summary>
    /// Available sync types.
    /// </summary>
    public enum SyncType
    {
        /// <summary>
        /// None synchronization type bu can use some synchronization service methods 
        /// </summary>
        None = 0,
        /// <summary>
        /// Values are powers of two, so flags can be combined, e.g. Initial | PersonalInfo is 10.
        /// </summary>
        Default = 1,
        Initial = 2,
        Promocode = 4,
        PersonalInfo = 8,
        /// <summary>
        /// Allows the sync to be skipped.
        /// </summary>
        AllowSkipSync = 16,
        AllowSkipSections = 32,
        AllowSkipCards = 64,
        NeedPersonalInfo = 128
    }

    /// <summary>
    /// Modules add their own data to the sync request and read their parts of the reply.
    /// </summary>
    public interface ISyncHandler
    {
        /// <summary>
        /// Proceeds with sync request.
        /// </summary>
        /// <param name="writer">Writer.</param>
        /// <param name="syncType">Sync type.</param>
        void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType);

        /// <summary>
        /// Proceeds with sync response.
        /// </summary>
        /// <param name="element">Element.</param>
        void ProceedWithSyncResponse(XElement element);
    }

}
