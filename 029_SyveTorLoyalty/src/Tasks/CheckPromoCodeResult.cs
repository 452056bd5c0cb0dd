/*
 * Lists the result codes that the promo code check returns in JSON.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyveTor.Loyalty.Tasks
{
    /// <summary>
    /// StringEnumConverter together with the EnumMember values maps strings to members, so
    /// "CODE_NOT_FOUND" reads as CodeNotFound and CodeNotFound writes as "CODE_NOT_FOUND".
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CheckPromoCodeResult
    {
        [EnumMember(Value = "OK")]
        Ok = 0,
        [EnumMember(Value = "ERROR")]
        Error = 1,
        [EnumMember(Value = "CODE_NOT_FOUND")]
        CodeNotFound = 2,
        [EnumMember(Value = "CLIENT_ALREADY_VALIDATED")]
        ClientAlreadyValidated = 3,
        [EnumMember(Value = "CODE_ALREADY_VALIDATED")]
        CodeAlreadyValidated = 4,
    }
}
