/*
 * Reads the server's answer to a custom promo code check into a single result value and logs it.
 */
using System.Runtime.Serialization;

using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyveTor.PromoCode.Tasks
{
    /// <summary>
    /// StringEnumConverter uses the EnumMember values, so a JSON string such as "CODE_NOT_FOUND"
    /// maps to CodeNotFound.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum CheckPromoCodeResult
    {
        [EnumMember(Value = "OK")] Ok,
        [EnumMember(Value = "ERROR")] Error,
        [EnumMember(Value = "CODE_NOT_FOUND")] CodeNotFound,
        [EnumMember(Value = "CLIENT_ALREADY_VALIDATED")] ClientAlreadyValidated,
        [EnumMember(Value = "CODE_ALREADY_VALIDATED")] CodeAlreadyValidated
    }
    
    public class CustomCheckPromoCodeResponse : BaseLpJsonResponse
    {
        public CheckPromoCodeResult Result { get; private set; }
        
        protected override void ParseJson(JObject jsonRoot)
        {
            // Error is passed to GetObject as the fallback value for the "result" field.
            Result = jsonRoot.GetObject<CheckPromoCodeResult>("result", CheckPromoCodeResult.Error);
            LpLogger.LOG_I($"custom promo code response: {Result}");
        }
    }
}
