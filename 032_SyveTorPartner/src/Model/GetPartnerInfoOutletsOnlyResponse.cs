/*
 * Refreshes the shared partner module's outlet list from an XML response, reusing
 * GetPartnerInfoResponse.ParseOutlets to read the outlets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Partner.Model
{
    public class GetPartnerInfoOutletsOnlyResponse : BaseLpXmlResponse
    {
        public override void Parse(XElement rootElement)
        {
            if (rootElement.Contains("outlets"))
            {
                // The list is cleared before AddRange, so it is replaced rather than appended to.
                // When the root has no outlets, the existing list is left as it is.
                PartnerModule.Instance.Model.Outlets.Clear();
                PartnerModule.Instance.Model.Outlets.AddRange(GetPartnerInfoResponse.ParseOutlets(rootElement).ToList<Outlet>());
            }
        }

    }
}
