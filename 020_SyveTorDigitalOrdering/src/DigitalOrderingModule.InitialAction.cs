using System;
using System.Web;
using System.Xml.Linq;
using SyveTor.Backend;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Tasks;
using SyveTor.DigitalOrdering.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// The "MAKE_ORDER" initial action (from the register response or a smart landing link),
    /// which opens the menu of an outlet and process once the main screen is shown, and the
    /// ordering settings of the partner info.
    /// </summary>
    public partial class DigitalOrderingModule
    {
        public void ProceedWithRegisterResponse(XElement element)
        {
            if (!element.Contains("initial-action"))
            {
                return;
            }

            ProceedWithSmartLandingsEncodedJsonString((string)element.Element("initial-action"), true);
        }

        public void ProceedWithSmartLandingsEncodedJsonString(string encodedJson, bool isFromRegister)
        {
            JObject actionsAndParameters = JObject.Parse(HttpUtility.HtmlDecode(encodedJson));
            if ((string)actionsAndParameters["action"] != "MAKE_ORDER")
            {
                return;
            }

            var actionParams = actionsAndParameters["params"];
            InitialMakeOrderActionModel actionModel;
            try
            {
                actionModel = new InitialMakeOrderActionModel(
                    actionParams?.Value<int?>("outletId"),
                    actionParams?.Value<int?>("districtId"),
                    actionParams?["processType"]?.ToObject<DoProcessType>() ?? DoProcessType.PickUp,
                    actionParams?.Value<string>("tableNumber"));
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("DigitalOrderingModule.ProceedWithSmartLandingsEncodedJsonString(): wrong \"MAKE_ORDER\" parameters.", e);
                return;
            }

            var orderSource = isFromRegister ? QrOrderSource.Registration : QrOrderSource.AppClip;
            LpLogger.LOG_I("DigitalOrderingModule.ProceedWithSmartLandingsEncodedJsonString(): \"MAKE_ORDER\" action was parsed. Scheduling it for the main screen.");
            BackendModule.Instance.ScheduleMainScreenInitialAction(new InitialActionModel(InitialActionType.MakeOrder,
                () => Controller?.MainScreenInitialAction(actionModel, orderSource)));
        }

        /// <summary>
        /// Reads how many presents an order may hold ("digital-ordering" element,
        /// "max-presents-in-order" attribute); without it the stored value stays.
        /// </summary>
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            var settings = element.Contains("digital-ordering") ? element.GetElement("digital-ordering") : null;
            var maxPresents = settings?.Attribute("max-presents-in-order")?.Value;
            if (int.TryParse(maxPresents, out var value))
            {
                Model.MaxPresentNumberInOrder = value;
            }
        }
    }
}
