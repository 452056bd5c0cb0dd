/*
 * Parses a JSON delivery quote from the response body into a fee and a duration.
 */
using System;
using SyveTor.Core.Web;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates
{
    public class PostmatesResponse : WebResponse
    {
        public decimal DeliveryFee { get; private set; }
        public int MinimalExecutionTime { get; private set; }

        public override void Parse()
        {
            var obj = JObject.Parse(Content);
            // The fee is read as a string and divided by 100, so "550" becomes 5.50.
            DeliveryFee = Convert.ToDecimal((string) obj["fee"]) / 100;
            // Throws if "duration" is absent.
            var sTime = obj["duration"].ToObject<int>();
            MinimalExecutionTime = sTime;
        }
    }
}
