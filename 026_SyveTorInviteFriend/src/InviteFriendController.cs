/*
 * Decides whether the invite-friend screen may open. A stored promo code past its expiry is
 * dropped, and a missing code is requested from the server behind a loading indicator. The screen
 * opens only once a code exists; otherwise the user is told a connection is needed.
 */
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.InviteFriend.Model;
using SyveTor.Texts;
using System.Threading.Tasks;

namespace SyveTor.InviteFriend
{
	[Analytics]
	public class InviteFriendController : BaseModuleController<InviteFriendModule, InviteFriendModel, IInviteFriendFrontend>
	{
		public InviteFriendController(IInviteFriendFrontend frontend) : base(frontend)
		{
		}

		public async Task<bool> OnShowInviteFriendScreen()
		{
			// Enabled requires at least one card, so the short-circuit guarantees index 0 exists
			// when it is read.
			return InviteFriendModule.Instance.Enabled && await this.OnClickedAsync(this.Model.InviteFriendCards[0]);
		}

		public async Task<bool> OnClickedAsync(Model.InviteFriendCard inviteFriendCard)
		{
			// Expiry and server time are both in milliseconds; an expiry of 1000 against a current
			// time of 1500 clears the code.
			if (this.Model.PersonalPromocode != null && this.Model.PersonalPromocodeExp <= LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow))
			{
				LpLogger.LOG_I("Promo code: " + this.Model.PersonalPromocode + " for invite friend has expired");
				this.Model.PersonalPromocode = null;
			}

			if (this.Model.PersonalPromocode == null)
			{
				LpLogger.LOG_I("No valid promo code for invite friend found. Trying to get one.");
				this.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1);
				var generated = await InviteFriendModule.Instance.GeneratePromoCodeAsync();
				this.HideLoadingIndicator();
				if (generated)
				{
					this.Frontend.ShowInviteFriendScreen(inviteFriendCard);
					return true;
				}
				else
				{
					this.CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE, null);
					return false;
				}
			}
			else
			{
				LpLogger.LOG_I("Promo code: " + this.Model.PersonalPromocode + " for invite friend is available");
				this.Frontend.ShowInviteFriendScreen(inviteFriendCard);
				return true;
			}
		}
	}
}
