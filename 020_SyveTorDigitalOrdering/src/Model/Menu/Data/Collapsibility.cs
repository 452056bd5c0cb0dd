/*
 * Collapsibility of a menu section, serialized through StringEnumConverter as its EnumMember
 * strings, so Collapsed reads and writes as collapsible_collapsed.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Collapsibility
    {
        [EnumMember(Value = "non-collapsible")]
        NonCollapsibile,
        [EnumMember(Value = "collapsible_collapsed")]
        Collapsed,
        [EnumMember(Value = "collapsible_uncollapsed")]
        Uncollapsed
    }
}
