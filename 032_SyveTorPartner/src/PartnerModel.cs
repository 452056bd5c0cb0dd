/*
 * Serializable data model for the partner: identity, texts, contacts, outlets, settings and
 * currency format. The constructor seeds the id from the engine's configured partner id. Several
 * inputs are setter-only properties that only store into private fields. The lists are created
 * once and are get-only, so callers fill or clear them rather than replacing them. CurrencyIsoName
 * derives an ISO currency code from the stored currency data for the rest of the partner module,
 * such as the Formatter's three-digit currency check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Modules;
using SyveTor.Core.Model;
using SyveTor.Images.Model;
using SyveTor.Core.Utils;
using SyveTor.Partner.Model;

namespace SyveTor.Partner
{
    [Serializable]
	public partial class PartnerModel : IModuleModel
	{
        private int id;
        private string marketLink;
        private string textEnterPersonalInfo;
        private Phone phone;

		#region Constants

		/// <summary>
		/// Fixed value that the model exposes as its cache version.
		/// </summary>
		public int CacheVersion => 15;        
        #endregion

        public PartnerModel()
        {
            // Reads the partner id from global engine configuration, so the engine must be
            // configured before a model is constructed.
            Id = Core.Engine.Instance.Configuration.PartnerId;
        }

        #region Properties

        /// <summary>
        /// Write-only: the value lands in the private id field and no getter exists.
        /// </summary>
        public int Id { set => this.id = value; }
		/// <summary>
		/// PartnerModule sends this in the partner-info sync element. A value of zero or less makes
		/// PartnerModule.UpdatePartnerIfNeeded fetch the partner again.
		/// </summary>
		public long Version { get; set; }

		public string ApplicationName { get; set; }
		/// <summary>
		/// PartnerModule reports fake authorization as enabled when this list has any entries.
		/// </summary>
		public List<LpAuthorizationType> AuthorizationTypes { get; } = new List<LpAuthorizationType>();
		public string ApplicationsMarketLink { set => this.marketLink = value; }
		public string TextAboutApp { get; set; }
		public string TextAboutPartner { get; set; }
		public string TextEnterPersonalInfo { set => this.textEnterPersonalInfo = value; }
		public Phone Phone { get; set; }
		/// <summary>
		/// Writes the separate phone field, not the Phone property above.
		/// </summary>
		public Phone SupportPhone { set => this.phone = value; }
		public Site Site { get; set; }
		public LPImage Image { get; set; }
        public List<Outlet> Outlets { get; } = new List<Outlet>();

        public List<PartnerContact> Contacts { get; } = new List<PartnerContact>();

        public List<SpecificSetting> SpecificSettings { get; } = new List<SpecificSetting>();

        public string PhonePrefix { get; set; }
        
        public List<MultibrandSetting> MultibrandSettings { get; } = new List<MultibrandSetting>();

        public string CurrencyFormat { get; set; }

        public string CurrencyIsoNameFromGpi { get; set; }

        /// <summary>
        /// An explicit code in CurrencyIsoNameFromGpi wins. Otherwise the code is guessed by
        /// searching CurrencyFormat for known symbols or words in a fixed order, and the first
        /// match wins. For example, "{0} руб." gives RUB. A format with no known marker, and a null
        /// format, both fall back to USD.
        /// </summary>
        public string CurrencyIsoName
        {
            get
            {
                if (!CurrencyIsoNameFromGpi.IsNullOrEmpty())
                {
                    return CurrencyIsoNameFromGpi;
                }

                // Null is logged as an error and treated as USD. An empty string is not null, so
                // it goes through the checks and ends at the final USD.
                if (CurrencyFormat == null)
                {
                    Core.Logger.LpLogger.LOG_E("PartnerModel CurrencyIsoName CurrencyFormat == null. Returned default value: USD");
                    return "USD";
                }

                if (CurrencyFormat.Contains("руб."))
                {
                    return "RUB";
                }

                if (CurrencyFormat.Contains("EUR"))
                {
                    return "EUR";
                }

                if (CurrencyFormat.Contains("azn"))
                {
                    return "AZN";
                }

                // "сомони" contains "сом", so it is excluded here and reaches the TJS check
                // further down.
                if (CurrencyFormat.Contains("сом") && !CurrencyFormat.Contains("сомони"))
                {
                    return "KGS";
                }

                if (CurrencyFormat.Contains("тенге"))
                {
                    return "KZT";
                }

                if (CurrencyFormat.Contains("CHF"))
                {
                    return "CHF";
                }

                if (CurrencyFormat.Contains("грн."))
                {
                    return "UAH";
                }

                if (CurrencyFormat.Contains("сум"))
                {
                    return "UZS";
                }

                if (CurrencyFormat.Contains("lei"))
                {
                    return "MDL";
                }

                if (CurrencyFormat.Contains("zł"))
                {
                    return "PLN";
                }

                if (CurrencyFormat.Contains("VND"))
                {
                    return "VND";
                }
                if (CurrencyFormat.Contains("pounds"))
                {
                    return "GBP";
                }
                if (CurrencyFormat.Contains("USD"))
                {
                    return "USD";
                }
                if (CurrencyFormat.Contains("Kč"))
                {
                    return "CZK";
                }
                if (CurrencyFormat.Contains("DH"))
                {
                    return "AED";
                }
                if (CurrencyFormat.Contains("Cop"))
                {
                    return "COP";
                }
                if (CurrencyFormat.Contains("лв."))
                {
                    return "BGN";
                }
                if (CurrencyFormat.Contains("clp"))
                {
                    return "CLP";
                }
                if (CurrencyFormat.Contains("ars"))
                {
                    return "ARS";
                }
                if (CurrencyFormat.Contains("vef"))
                {
                    return "VEF";
                }
                if (CurrencyFormat.Contains("Peso"))
                {
                    return "PHP";
                }
                if (CurrencyFormat.Contains("Ft"))
                {
                    return "HUF";
                }
                if (CurrencyFormat.Contains("SGD"))
                {
                    return "SGD";
                }
                if (CurrencyFormat.Contains("zł"))
                {
                    return "PLN";
                }
                if (CurrencyFormat.Contains("BHD"))
                {
                    return "BHD";
                }
                if (CurrencyFormat.Contains("BBD"))
                {
                    return "BBD";
                }
                if (CurrencyFormat.Contains("AMD"))
                {
                    return "AMD";
                }

                if (CurrencyFormat.Contains("LRD"))
                {
                    return "LRD";
                }

                if (CurrencyFormat.Contains("SAR"))
                {
                    return "SAR";
                }

                if (CurrencyFormat.Contains("HK$"))
                {
                    return "HKD";
                }

                if (CurrencyFormat.Contains("AED"))
                {
                    return "AED";
                }

                if (CurrencyFormat.Contains("сомони"))
                {
                    return "TJS";
                }

                if (CurrencyFormat.Contains("CAD"))
                {
                    return "CAD";
                }
                if (CurrencyFormat.Contains("JOD"))
                {
                    return "JOD";
                }
                // "JOD" is checked before this shorter marker, so both spellings map to JOD.
                if (CurrencyFormat.Contains("JD"))
                {
                    return "JOD";
                }

                return "USD";
            }
        }

        public int Multiplier { get; set; }

        public GeocoderType GeocoderType { get; set; }
        #endregion
    }
}
