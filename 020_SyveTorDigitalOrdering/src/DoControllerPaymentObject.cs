/*
 * Routes the result of a payment to the digital ordering controller's screens. On completion the
 * base handling runs and the loading indicator is hidden. A failed order then shows its reason,
 * and any other outcome opens the status screen and stores the outlet. On failure the indicator is
 * hidden, and the message is shown unless a connection-problems message was already shown.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.DigitalOrdering.Model;
using SyveTor.Payment.Gates;

namespace SyveTor.DigitalOrdering
{
	public class DoControllerPaymentObject : DigitalOrderingPaymentObject
	{
	    private readonly DigitalOrderingController _controller;
        public DoControllerPaymentObject(DigitalOrderingController controller, DOOrder currentOrder)
			:base(currentOrder)
		{
		    _controller = controller;
		}

		public override async Task OnMakePaymentCompleted()
		{
            await base.OnMakePaymentCompleted();
			_controller.HideLoadingIndicator();

		    if (PaidOrder.OrderStatus.IsFailed())
		    {
                _controller.CreateOkMessage(FailReason, () => _controller.ShowMainScreen());
		    }
		    else
		    {
		        _controller.ShowStatusScreen(PaidOrder);
                DigitalOrderingModule.Instance.Model.OutletIdOfLastOrderWithBankCard = PaidOrder.OutletId;
            }
        }

		public override void OnMakePaymentFailed(string message, bool wasLpConnectionProblemsMessageShown, IErrorPaymentCallback errorPaymentCallback = null, bool isPostponedMessageNeeded = false)
		{
			_controller.HideLoadingIndicator();

			if (!wasLpConnectionProblemsMessageShown)
			{
			    // On Windows, or when the caller asks for it, the message is shown now as an OK
			    // dialog; on other platforms it is queued as a postponed message.
			    if (Engine.Instance.Platform.PlatformNumber == PlatformType.WINDOWS || isPostponedMessageNeeded)
				{
					_controller.CreateOkMessage(message);
				}
				else
				{
					Messages.MessagesModule.Instance.CreatePostponedMessage(message, string.Empty, Texts.I18N.OK);
				}
			}
		}
	}
}
