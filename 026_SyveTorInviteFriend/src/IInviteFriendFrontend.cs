/*
 * Contract the controller uses to display an invite-friend card's screen.
 */
using SyveTor.Core.Modules;
using SyveTor.InviteFriend.Model;

namespace SyveTor.InviteFriend
{
	public interface IInviteFriendFrontend : IModuleFrontend
	{
		void ShowInviteFriendScreen(InviteFriendCard inviteFriendCard);
	}
}
