/*
 * The parsed reply to a promo code check. Result comes from the "result" tag, which the module
 * compares with "accepted". ResultText comes from the optional result-text CDATA and is empty when
 * that element is absent.
 */
using System.Xml.Linq;

using SyveTor.Core.Tasks;

namespace SyveTor.PromoCode.Tasks
{
    public class CheckPromoCodeResponse : BaseLpXmlResponse
    {
        public string Result { get; set; }
        public string ResultText { get; set; }

        public override void Parse(XElement rootElement)
        {
            Result = rootElement.GetAttributeValueTag("result");
            ResultText = (rootElement.Contains("result-text")) ? rootElement.GetCData("result-text") : "";
        }
    }
}
