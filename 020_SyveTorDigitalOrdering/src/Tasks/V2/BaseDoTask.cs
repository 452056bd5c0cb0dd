/*
 * Shared base for the V2 digital-ordering tasks: it sends to the menu server under /api/v1/
 * followed by RequestName, requires authorization and turns request encryption off. Subclasses
 * supply RequestName and may override these hooks.
 */
using System.Net.Http;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Loyalty;
using Newtonsoft.Json.Linq;
using SyveTor.Core;


namespace SyveTor.DigitalOrdering.Tasks.V2
{
    public abstract class BaseDoTask : BaseJsonTask
    {
        /// <summary>
        /// The path after /api/v1/, which may include a sub-path, as in MenuTask's menu/changes.
        /// </summary>
        public abstract string RequestName { get; }

        public BaseDoTask(HttpMethod httpMethod) : base(httpMethod, false)
        {
        }

        public override string GetUrl()
        {
            return Server.GetDoMenuServerUrl() + "/api/v1/" + RequestName;
        }

        public override bool IsAuthorizationNeeded()
        {
            return true;
        }

        public override bool ShouldEncryptRequest()
        {
            return false;
        }
    }
}
