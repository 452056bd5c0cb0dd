/*
 * Partner module: read-only access to PartnerModel, refresh of partner info from the server, and
 * the module's part in sync. During a sync request it reports the stored model version. A sync
 * response carrying update-partner-info triggers UpdatePartnerAsync. ShouldPartnerUpdate and
 * UpdatePartnerIfNeeded form a pair: zeroing the version forces the next conditional update to
 * fetch. It also reads a DotDigital configuration and keeps only the options that parsed, and it
 * decides a category cell design from the configured partner id.
 */
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Images.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Partner.Model;
using SyveTor.Core.Logger;
using SyveTor.Partner.Utils;
using Newtonsoft.Json;
using SyveTor.Core.Model;

namespace SyveTor.Partner
{
    public class PartnerModule                  : ControllableModule<PartnerModule, PartnerModel, PartnerController,
                                                  IPartnerFrontend>, ISyncHandler
    {
        #region Properties

        /// <summary>
        /// ReadOnlyCollection wraps the model's live list without copying it, and a new wrapper is
        /// built on every access. Later changes to the model's list show through an existing
        /// wrapper.
        /// </summary>
        public ReadOnlyCollection<Outlet>               Outlets               => new ReadOnlyCollection<Outlet>(Model.Outlets);
        public ReadOnlyCollection<SpecificSetting>      SpecificSettings      => new ReadOnlyCollection<SpecificSetting>(Model.SpecificSettings);
        public ReadOnlyCollection<MultibrandSetting>    MultibrandSettings    => new ReadOnlyCollection<MultibrandSetting>(Model.MultibrandSettings);
        public ReadOnlyCollection<LpAuthorizationType>  AuthorizationTypes    => new ReadOnlyCollection<LpAuthorizationType>(Model.AuthorizationTypes);
        public string                   PhonePrefix         => Model.PhonePrefix;
        public string                   ApplicationName     => Model.ApplicationName;
        public string                   TextAboutPartner    => Model.TextAboutPartner;
        public string                   TextAboutApp        => Model.TextAboutApp;
        public Site                     Site                => Model.Site;
        public Phone                    Phone               => Model.Phone;
        public LPImage                  Image               => Model.Image;
        /// <summary>
        /// Unlike the lists above, this returns the model's own mutable list.
        /// </summary>
        public List<PartnerContact>     Contacts            => Model.Contacts;
        public bool                     IsFakeAuthorizationEnabled
        {
            get => Model.AuthorizationTypes.Count > 0;
        }

        public string                   CurrencyString
        {
            get
            {
                if (string.IsNullOrEmpty(Model.CurrencyFormat))
                {
                    return "";
                }

                // Filling the format's placeholder with an empty string leaves only the
                // surrounding symbol text. For example, "{0} руб." becomes " руб.".
                return string.Format(Model.CurrencyFormat, "");
            }
        }

        public string CurrencyFormat => Model.CurrencyFormat;

        public string CurrencyIsoName => Model.CurrencyIsoName;
        public bool IsThreeDigitCurrency => CurrencyIsoName == "JOD" || CurrencyIsoName == "JD";
        /// <summary>
        /// Builds a new list on each call, keeping only outlets whose IsHiddenOnMap is false.
        /// </summary>
        public List<Outlet> VisibleOutlets => Outlets.Where(o => o.IsHiddenOnMap == false).ToList();

        #endregion Properties

        #region Methods

        /// <summary>
        /// Both branches time the GetPartnerInfo request, log the elapsed time as
        /// seconds:hundredths, and call Save before returning the response. onlyOutlets picks the
        /// outlets-only request and response type; otherwise the full partner request is sent.
        /// </summary>
        public async Task<BaseLpXmlResponse> UpdatePartnerAsync(bool onlyOutlets = false)
        {
            if (onlyOutlets)
            {
                var timeBeforeGetPartnerInfo = DateTime.Now;
                var getPartnerInfoOutletsOnlyResponse = await new LpTask<GetPartnerInfoOutletsOnlyResponse>().ExecuteAsync(new GetPartnerInfoRequest(true));
                var timeAfterGetPartnerInfo = DateTime.Now.Subtract(timeBeforeGetPartnerInfo);
                Core.Logger.LpLogger.LOG_I("GetPartnerInfo Task: got response for the GetPartnerInfoOutletsOnly request! ANALYSIS_GETPARTNERINFO_OUTLETSONLY_RESPONSE_TIME = "
                    + timeAfterGetPartnerInfo.ToString("ss\\:ff") + " seconds");
                Save();
                return getPartnerInfoOutletsOnlyResponse;
            }

            var timeBeforeGetPartnerInfo2 = DateTime.Now;
            var getPartnerInfoResponse = await new LpTask<GetPartnerInfoResponse>().ExecuteAsync(new GetPartnerInfoRequest(false));
            var timeAfterGetPartnerInfo2 = DateTime.Now.Subtract(timeBeforeGetPartnerInfo2);
            Core.Logger.LpLogger.LOG_I("GetPartnerInfo Task: got response for the GetPartnerInfo request! ANALYSIS_GET-PARTNER-INFO_RESPONSE_TIME = "
                + timeAfterGetPartnerInfo2.ToString("ss\\:ff") + " seconds");
            Save();

            return getPartnerInfoResponse;
        }

        #endregion Methods

        /// <summary>
        /// Adds a partner-info element carrying the model version to every sync request, unless the
        /// sync type has the Friends flag set.
        /// </summary>
        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            if (syncType.HasFlag(SyncType.Friends))
            {
                return;
            }
            writer.WriteStartElement("partner-info");
            writer.WriteAttributeString("version", Model.Version.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Runs a full partner update when the response element reports update-partner-info.
        /// </summary>
        public async void ProceedWithSyncResponse(XElement element)
        {
            if (element.Contains("update-partner-info"))
            {
                LpLogger.LOG_I("SyncTask: Got update-partner-info in the sync response, must send getPartnerInfoRequest");
                await UpdatePartnerAsync();
            }
        }

        /// <summary>
        /// Fetches only while the version is zero or negative, for example on first start or after
        /// ShouldPartnerUpdate. Otherwise it returns null without any request.
        /// </summary>
        public async Task<BaseLpXmlResponse> UpdatePartnerIfNeeded()
        {
            if (Model.Version <= 0)
            {
                return await UpdatePartnerAsync();
            }

            return null;
        }

        /// <summary>
        /// Zeroing the version makes the next UpdatePartnerIfNeeded call fetch, and the next sync
        /// request will send version 0.
        /// </summary>
        public void ShouldPartnerUpdate()
        {
            Model.Version = 0;
        }

        public bool NeedToShowLocationsOnInfoScreen()
        {
            return Model.Outlets != null && Model.Outlets.Count > 0;
        }

        /// <summary>
        /// True only when the configured partner id is in this fixed list.
        /// </summary>
        public bool IsNewCategoryCellDesign()
        {
            var id = Core.Engine.Instance.Configuration.PartnerId;
            var needNewCategoriesCell = new List<int> { 3206, 3205, 2731, 3248, 3252, 3253, 3261, 3262, 3263, 3330, 3322, 3329, 3337 };
            var isNewCategoryCellDesign = needNewCategoriesCell.Contains(id);
            return isNewCategoryCellDesign;
        }

        /// <summary>
        /// Returns null when DotDigital is not supported, when parsing throws, or when neither
        /// option has a nonzero QuestionId. Otherwise it returns the parsed model with each invalid
        /// option set to null.
        /// </summary>
        public DotDigitalModel GetDotDigitalModel()
        {
            if (!this.IsDotDigitalSupported(out var serializedDotDigitalModel))
            {
                return null;
            }
            
            DotDigitalModel dotDigitalModel = null;

            try
            {
                // Test DotDigitalModel
                var testDotDigitalModel = new DotDigitalModel(new OptionModel(12, true, true), new OptionModel(14, false, false));
                var dotDigitalTestSerialized = JsonConvert.SerializeObject(testDotDigitalModel);
                var dotDigitalTestDeserialized = JsonConvert.DeserializeObject<DotDigitalModel>(dotDigitalTestSerialized);

                if (dotDigitalTestDeserialized.EmailOption.QuestionId == 0 || dotDigitalTestDeserialized.SmsOption.QuestionId == 0)
                {
                    LpLogger.LOG_W($"DotDigital test model values didn't pass.");
                }

                // Real DotDigitalModel
                dotDigitalModel = JsonConvert.DeserializeObject<DotDigitalModel>(serializedDotDigitalModel);
            }
            catch (Exception e)
            {
                LpLogger.LOG_W($"Dot Digital setup is incorrect! Parsing failed. Error: {e.Message}, Type: {e.GetType().Name}");
                return null;
            }

            var warningMessageBuilder = new StringBuilder();

            // A QuestionId of zero counts as a failed parse, so that option is dropped and the
            // reason is collected for logging.
            if (dotDigitalModel.SmsOption != null && dotDigitalModel.SmsOption.QuestionId == 0)
            {
                dotDigitalModel.SmsOption = null;
                warningMessageBuilder.AppendLine().AppendLine("Can't parse SMS option question. So, it's not supported.");     
            }

            if (dotDigitalModel.EmailOption != null && dotDigitalModel.EmailOption.QuestionId == 0)
            {
                dotDigitalModel.EmailOption = null;
                warningMessageBuilder.AppendLine().AppendLine("Can't parse Email option question. So, it's not supported.");
            }

            // With both options gone, the feature is turned off and the collected reasons are
            // logged as a warning. If at least one option survives, any reasons are logged only at
            // info level.
            if (dotDigitalModel.SmsOption == null && dotDigitalModel.EmailOption == null)
            {
                warningMessageBuilder.AppendLine().AppendLine("Both modules aren't set up or set up incorrectly. Turning off DotDigital feature.");
                
                LpLogger.LOG_W($"{warningMessageBuilder}");

                dotDigitalModel = null;
            }
            else
            {
                var warningMessage = warningMessageBuilder.ToString();
                
                if (!string.IsNullOrEmpty(warningMessage))
                {
                    LpLogger.LOG_I($"{warningMessage}");
                }
            }

            return dotDigitalModel;
        }  
    }
}
