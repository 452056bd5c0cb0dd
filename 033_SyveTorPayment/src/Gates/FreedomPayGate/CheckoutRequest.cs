/*
 * Builds and parses JSON messages for a FreedomPay hosted card-verification flow. The first
 * request posts the terminal and store ids with a fresh reference code and invoice number, and
 * asks for a token with address capture. Its response returns a transaction id and a checkout URL.
 * The second request posts the TransactionId held on the gate, and its response reads the token,
 * masked card number and card brand. Both requests read their base URL and identifiers from the
 * shared FreedomPay gate object each time they are used.
 */
using System;
using System.Security.Cryptography;
using SyveTor.Core.Tasks;
using SyveTor.Messages;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Gates.FreedomPayGate
{
    public class CreateVerificationTransactionRequest : BaseLpJsonRequest
    {
        private readonly FreedomPay _gate;

        public override System.Net.Http.HttpMethod Method
        {
            get { return System.Net.Http.HttpMethod.Post; }
        }

        public override string Url
        {
            // The endpoint name is appended to the gate's current base URL on every read, so a
            // later change to the gate's Url takes effect.
            get { return _gate.Url + "/CreateVerificationTransaction"; }
        }

        public CreateVerificationTransactionRequest(FreedomPay gate)
        {
            _gate = gate;
        }

        protected override void WriteJson()
        {
            // New values are generated on each WriteJson call, so writing the same request twice
            // sends different reference and invoice values.
            var merchantReferenceCode =  Guid.NewGuid().ToString();
            // A GUID string has 36 characters; keeping the first 19 gives three hex groups plus a
            // trailing hyphen, such as "1a2b3c4d-5e6f-7a8b-".
            var invoice = Guid.NewGuid().ToString().Substring(0, 19);

            JObject.Add("TerminalId", _gate.TerminalId);
            JObject.Add("StoreId", _gate.StoreId);

            JObject.Add("RequestToken", true);
            JObject.Add("TokenType", 6);
            JObject.Add("AddressRequired", true);
            JObject.Add("ShowAddress", true);

            JObject.Add("MerchantReferenceCode", merchantReferenceCode);
            JObject.Add("InvoiceNumber", invoice);
            JObject.Add("AllowInternationalAddresses", _gate.AllowInternationalAddresses);

        }
    }

    public class CreateVerificationTransactionResponse : BaseLpJsonResponse
    {
        public CreateVerificationTransactionResponse() { }

        public string TransactionId { get; set; }
        public string CheckoutUrl { get; set; }

        protected override void ParseJson(JObject jsonRoot)
        {
            // The JObject indexer returns null for a missing key, so a reply lacking either field
            // throws here.
            TransactionId = jsonRoot["TransactionId"].ToString();
            CheckoutUrl = jsonRoot["CheckoutUrl"].ToString();
        }
    }
    public class GetTransactionTokenRequest : BaseLpJsonRequest
    {
        private readonly FreedomPay _gate;

        public override System.Net.Http.HttpMethod Method
        {
            get { return System.Net.Http.HttpMethod.Post; }
        }

        public override string Url
        {
            get { return _gate.Url + "/GetTransactionJSON"; }
        }

        public GetTransactionTokenRequest(FreedomPay gate)
        {
            _gate = gate;
        }

        protected override void WriteJson()
        {
            // Sends whatever TransactionId the gate holds when the body is written.
            JObject.Add("TransactionId", _gate.TransactionId);

        }
    }

    public class GetTransactionTokenResponse : BaseLpJsonResponse
    {
        private BankCardType _type;

        public GetTransactionTokenResponse() { }


        internal string Token { get; set; }
        internal string Mask { get; set; }
        /// <summary>
        /// The parsed brand, kept in _type.
        /// </summary>
        internal BankCardType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        protected override void ParseJson(JObject jsonRoot)
        {
            Token = jsonRoot["TokenInformation"]["Token"].ToString();
            Mask = jsonRoot["MaskedCardNumber"].ToString();
            // Other is set first so that any issuer string not matched below keeps this value.
            Type = BankCardType.Other;
            // Matching is exact and case-sensitive, so "Visa" or "visa" ends up as Other.
            switch (jsonRoot["CardIssuer"].ToString())
            {
                case "VISA":
                    Type = BankCardType.Visa;
                    break;
                case "MASTERCARD":
                    Type = BankCardType.MasterCard;
                    break;
                case "MAESTRO":
                    Type = BankCardType.Maestro;
                    break;
                case "DISCOVER":
                    Type = BankCardType.DiscoverCard;
                    break;
            }
        }

    }
}
