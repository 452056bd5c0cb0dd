/*
 * Visibility of a menu entity; JSON conversion goes through DoEntityJsonConverter, not the
 * standard enum converter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    [JsonConverter(typeof(DoEntityJsonConverter))]
    public enum DoVisibility
    {
        [EnumMember(Value = "active")] Active,
        [EnumMember(Value = "inactive")] Inactive,
        [EnumMember(Value = "hidden")] Hidden
    }
}
