/*
 * Lists agreement flow variants; the StringEnumConverter makes Json.NET read and write them as
 * their EnumMember strings, not as numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace SyveTor.Core.Api
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EulaFlowType
    {
        [EnumMember(Value = "RUS")] Rus,
        [EnumMember(Value = "USA")] Usa,
        [EnumMember(Value = "GDPR")] Gdpr
    }
}
