/*
 * An XML request named "check-promo-code" that carries the user's code and its type.
 * PromoCodeModule runs it through an LpTask and parses the reply as a CheckPromoCodeResponse.
 */
using System.Xml;

using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.PromoCode.Model;

namespace SyveTor.PromoCode.Tasks
{
    public class CheckPromoCodeRequest : BaseLpXmlRequest
    {
        readonly string _promocode;
        readonly PromocodeType _promocodeType;

        public CheckPromoCodeRequest(string promocode, PromocodeType promocodeType) : base("check-promo-code")
        {
            _promocode = promocode;
            _promocodeType = promocodeType;
        }

        /// <summary>
        /// Writes one empty request element, and every field travels as an attribute.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            // The client id is read from the engine credentials when the XML is written, not when
            // the request is constructed.
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("user-entered-promo-code", _promocode);
            // The type is sent as "COUPON" or "REFERRAL" through GetName.
            writer.WriteAttributeString("promo-code-type", _promocodeType.GetName());
            writer.WriteEndElement();
        }
    }
}
