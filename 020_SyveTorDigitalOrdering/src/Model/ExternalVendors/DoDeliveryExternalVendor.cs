/*
 * Abstract serializable base that gives derived types one Url property, marked as a data member.
 */
using System;
using System.Runtime.Serialization;
using SyveTor.DigitalOrdering.Model.Address;

namespace SyveTor.DigitalOrdering.Model.ExternalVendors
{
    [Serializable]
    public abstract class DoDeliveryExternalVendor
    {
        [DataMember]
        public string Url { get; set; }
    }
}
