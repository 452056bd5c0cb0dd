using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Utils;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// Contains data of DigitalOrdering.
    /// </summary>
    [Serializable]
    public class DigitalOrderingModel : IModuleModel
    {
        /// <summary>
        /// Gets DataPackageVersion. This value is used while module cache is initializing.
        /// Every time VersionCode of the DataPackage structure is changed this property has to be incremented. Otherwise
        /// module cache will be incorectly recovered.
        /// </summary>
        /// <value>The version code.</value>
        public int CacheVersion => 22;

        /// <summary>
        /// Gets the list of digital ordering items. This cards should be displayed in module UI.
        /// </summary>
        /// <value>It contains list of cards to display in UI.</value>
        public List<DigitalOrderingCard> DigitalOrderingCards { get; } = new List<DigitalOrderingCard>();

        /// <summary>
        /// Gets the list of Processes.
        /// </summary>        
        public List<DOProcess> Processes { get; } = new List<DOProcess>();

        /// <summary>
        /// This field can only be set; the model never reads it back.
        /// </summary>
        string _processesTitle;

        public string ProcessesTitle
        {
            set { _processesTitle = value; }
        }

        /// <summary>
        /// Together with ProcessesTitle, this stores the state of the last process load.
        /// </summary>
        public long ProcessesVersion { get; set; }

        public DOOrder CurrentOrder { get; set; }

        /// <summary>
        /// Zero is the default until an order paid by bank card sets this value.
        /// </summary>
        public int OutletIdOfLastOrderWithBankCard { get; set; }

        /// <summary>
        /// Gets DeliveryPlaces.
        /// </summary>
        /// <value>The object contains information about all available addresses. </value>
        public DeliveryPlaces DeliveryPlaces = new DeliveryPlaces();

        /// <summary>
        /// This is the limit on present items per order, and it is zero until it is set.
        /// </summary>
        public int MaxPresentNumberInOrder { get; set; }

        /// <summary>
        /// This can be null when no QR scan card has been set.
        /// </summary>
        public DoScanQrCodeCard ScanQrCodeCard { get; set; }
    }
}
