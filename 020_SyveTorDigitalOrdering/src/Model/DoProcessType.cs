/*
 * Lists the ordering process kinds. Json.NET's StringEnumConverter reads and writes them as their
 * EnumMember strings, such as DELIVERY or EAT_IN, instead of numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;

namespace SyveTor.DigitalOrdering.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    [Serializable]
    public enum DoProcessType
    {
        [EnumMember(Value = "DELIVERY")]
        Delivery,
        [EnumMember(Value = "PICKUP")]
        PickUp,
        [EnumMember(Value = "EAT_IN")]
        EatIn,
        [EnumMember(Value = "CATERING")]
        Catering,
    }
}
