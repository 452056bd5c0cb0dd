/*
 * Builds a POST request for a delivery quote, sending the pickup and dropoff addresses as form
 * parameters to a customer-specific quotes URL with Basic authentication.
 */
using System;
using System.Net.Http;
using System.Text;
using SyveTor.Core.Web;

namespace SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates
{
    public class PostmatesRequest: WebRequest
    {
        private readonly string _urlVendor;
        private readonly string _pickupAddress;
        private readonly string _dropOffAddress;
        private string _key;
        private string _customerId;


        public PostmatesRequest( string urlVendor, string pickupAddress, string dropOffAddress, string customerId,string key)
        {
            _urlVendor = urlVendor;
            _pickupAddress = pickupAddress;
            _dropOffAddress = dropOffAddress;
            _customerId = customerId;
            _key = key;
            this.UserAgent = "Mozilla/5.0";
            // Basic auth uses the key as user name with an empty password, so key "k" encodes "k:"
            // as "azo=".
            this.AddHeader("authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_key + ":")));
            this.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            this.AddParameter("pickup_address", pickupAddress);
            this.AddParameter("dropoff_address", dropOffAddress);
        }

        public override HttpMethod Method => HttpMethod.Post;
        /// <summary>
        /// Joins the vendor base and customer id, so "base" and "c1" give
        /// "base/customers/c1/delivery_quotes".
        /// </summary>
        public override string Url => (_urlVendor + "/customers/" + _customerId + "/delivery_quotes");
    }
}
