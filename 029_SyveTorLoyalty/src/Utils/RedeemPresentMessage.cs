/*
 * A message whose front-end dialog is made by the loyalty module's front end. It is built from
 * text and header with fixed -1 and 0 values.
 */
using SyveTor.Core.Messages;

namespace SyveTor.Loyalty.Utils
{
    public class RedeemPresentMessage : Message
    {
        public RedeemPresentMessage(string text, string header) : 
            base(text, header, -1L, 0L)
        {
        }

        public override IMessage InitFrontendMessage()
        {
            return LoyaltyModule.Instance.Frontend.CreateRedeemPresentMessage(this);
        }
    }
}
