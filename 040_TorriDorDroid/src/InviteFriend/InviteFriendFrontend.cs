/*
 * Shows the invite-friend screen by packing the card into a bundle for a new InviteFriendFragment,
 * displayed in a container activity launched from the root activity.
 */
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Utils.Androidextensions;

using SyveTor.Content.Actions;
using SyveTor.InviteFriend;
using SyveTor.InviteFriend.Model;

namespace TorriDor.Droid.InviteFriend
{
    public class InviteFriendFrontend : AppFrontend, IInviteFriendFrontend
    {
        public void ShowInviteFriendScreen(InviteFriendCard inviteFriendCard)
        {
            var action = new ShowCardAction { Card = inviteFriendCard };
            // Both flags are fixed to true here, while the language screen takes the second one
            // from its action.
            Context.StartIntentInRootActivity(
                activity => InviteFriendFragment
                    .NewInstance(action.ToBundle())
                    .ShowInContainerActivity(activity, true, true));
        }
    }

}
