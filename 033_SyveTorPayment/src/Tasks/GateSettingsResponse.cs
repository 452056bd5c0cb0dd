using Newtonsoft.Json.Linq;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;

namespace SyveTor.Payment.Tasks
{
    public class GateSettingsResponse : BaseLpJsonResponse
    {
        /// <summary>
        /// None when the reply names no gate the app knows.
        /// </summary>
        public GateType GateType { get; private set; }

        public decimal? MinAmount { get; private set; }

        protected override void ParseJson(JObject jsonRoot)
        {
            GateType = jsonRoot.GetObject("gate", GateType.None);
            MinAmount = (decimal?)jsonRoot["minAmount"];
        }
    }
}
