/*
 * Networks a Like can record; each maps to a lowercase StringType.
 */
namespace SyveTor.Likes.Model
{
	public enum LikeType
	{
		Vk,
		Facebook,
		Instagram
	}
}
