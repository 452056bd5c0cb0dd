/*
 * Handles user actions on VK follow cards: a click goes to the frontend unless offline, and a
 * later check records a like and returns to the main screen when it succeeds.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core.Analytics;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Likes.Model;
using SyveTor.Texts;

namespace SyveTor.Likes
{
	[Analytics]
	public class LikesController : BaseModuleController<LikesModule, LikesModel, ILikesFrontend>
	{
		public LikesController (ILikesFrontend frontend)
			: base(frontend)
		{
		}

		public void OnClickedCard (FollowVkCard followVkCard)
		{
			// Offline, only a message is shown and the frontend is never asked.
			if (Engine.Instance.Platform.NoInternetConnection) {
				CreateOkMessage (I18N.INET_REQUIRED_TO_CONTINUE);
				return;
			}
			Frontend.EnsureFollowVkGroup (followVkCard);
		}

		public async Task<bool> CheckFollowing (FollowVkCard followVkCard)
		{
			ShowLoadingIndicator (I18N.PLEASE_WAIT);

			// The finally block hides the indicator even if the check or the like sync throws.
			try {
				bool success = await Frontend.CheckFollowingVk (followVkCard);

				if (success) {
					await Module.AddLike (followVkCard);
					ShowMainScreen ();
				}

				return success;
			} finally {
				HideLoadingIndicator ();
			}
		}
	}
}
