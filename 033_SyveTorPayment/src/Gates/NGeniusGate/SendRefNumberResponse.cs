/*
 * Response for the enroll call; Parse reads no fields, so the reply body is ignored.
 */
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Payment.Gates.NGeniusGate
{
    public class SendRefNumberResponse : BaseLpWebResponse
    {
        public override void Parse()
        {
        }
    }
}
