/*
 * Frontend hooks LikesController calls on a card click and to check following before a like is
 * recorded.
 */
using System.Threading.Tasks;
using SyveTor.Core.Modules;
using SyveTor.Likes.Model;

namespace SyveTor.Likes
{
	public interface ILikesFrontend : IModuleFrontend
	{
		void EnsureFollowVkGroup (FollowVkCard followVkCard);

		Task<bool> CheckFollowingVk (FollowVkCard followVkCard);
	}
}
