/*
 * Response type for these requests, with a Parse override that does nothing.
 */
using SyveTor.Core.Web;

namespace SyveTor.Payment.Tasks
{
    public class The3DsResponse : WebResponse
    {
        public override void Parse()
        {
        }
    }
}
