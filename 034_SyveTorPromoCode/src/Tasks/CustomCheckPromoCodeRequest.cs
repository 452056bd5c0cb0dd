/*
 * Builds a POST request that checks a promo code at the partner's custom promo code URL, sending
 * the client public id, QR code and code as query values.
 */
using System.Net.Http;

using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Partner;
using SyveTor.PromoCode.Utils;

namespace SyveTor.PromoCode.Tasks
{
    public class CustomCheckPromoCodeRequest : BaseLpJsonRequest
    {
        public override HttpMethod Method => HttpMethod.Post;
        /// <summary>
        /// Null when the partner module has no CHECK_CUSTOM_PROMO_CODE setting.
        /// </summary>
        public override string Url => ModuleExtensions.GetCustomPromoCodeUrl(BaseModule<PartnerModule, PartnerModel>.Instance);

        public CustomCheckPromoCodeRequest(string promoCode, string qrCode)
        {
            AddQuery("client", Engine.Instance.Credentials.PublicId.ToString());
            AddQuery("qrcode", qrCode);
            AddQuery("code", promoCode);
        }

        /// <summary>
        /// Left empty because all request data travels in the query string.
        /// </summary>
        protected override void WriteJson()
        {
        }
    }
}
