/*
 * Sends a promo code check as an authorized, unencrypted POST to a caller-given URL, then stores
 * the server's verdict in Result. The request carries the user id, a freshly generated bonus card
 * QR code and the promo code as query values. Building those queries has a side effect on the
 * loyalty module.
 */
using System.Collections.Generic;
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using Newtonsoft.Json.Linq;

namespace SyveTor.Loyalty.Tasks
{
    public class CustomPromoCodeTask : BaseJsonTask
    {
        private readonly string _url;
        private readonly string _code;

        public CheckPromoCodeResult Result { get; private set; }

        public CustomPromoCodeTask(string url, string code) : base(HttpMethod.Post, false)
        {
            _url = url;
            _code = code;
        }

        public override string GetUrl()
        {
            return _url;
        }

        /// <summary>
        /// Generates a new QR code from the module's bonus card each time it is called.
        /// </summary>
        private string GetQrCodeString()
        {
            var qrCode = LoyaltyModule.Instance.BonusCard.GenerateQrCode(null);
            // Leaving validation mode is part of building the request, so each call to GetQueries
            // also resets this flag.
            LoyaltyModule.Instance.IsOnValidationScreen = false;
            return qrCode;
        }

        protected override Dictionary<string, string> GetQueries()
        {
            return new Dictionary<string, string>
            {
                { "client", Engine.Instance.User.Id.ToString() },
                { "qrcode", GetQrCodeString() },
                { "code", _code }
            };
        }

        /// <summary>
        /// Returns no body; the request data goes through GetQueries.
        /// </summary>
        public override string GenerateRequest()
        {
            return null;
        }

        public override bool IsAuthorizationNeeded()
        {
            return true;
        }

        public override bool ShouldEncryptRequest()
        {
            return false;
        }

        /// <summary>
        /// Reads the "result" field as a CheckPromoCodeResult through the string enum mapping.
        /// </summary>
        public override void ParseAndApply(JObject root)
        {
            Result = root.GetObject<CheckPromoCodeResult>("result");
        }
    }
}
