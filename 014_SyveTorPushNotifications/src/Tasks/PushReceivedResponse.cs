/*
 * Reply to push-received; Parse reads nothing, so callers use only the inherited Ok result.
 */
using System.Xml.Linq;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

namespace SyveTor.PushNotifications.Tasks
{
    public class PushReceivedResponse : BaseLpXmlResponse
    {
        public override void Parse(XElement rootElement)
        {
        }
    }
}
