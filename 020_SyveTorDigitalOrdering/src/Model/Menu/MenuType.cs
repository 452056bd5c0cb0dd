/*
 * Maps each menu source to the wire strings FROM_DO and FROM_MS when serialized with Newtonsoft.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace SyveTor.DigitalOrdering.Model.Menu
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MenuType
    {
        [EnumMember(Value = "FROM_DO")]
        FromDigitalOrdering,
        [EnumMember(Value = "FROM_MS")]
        FromMicroservice
    }
}
