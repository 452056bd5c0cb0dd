using SyveTor.Content.Model;
using System.Collections.Generic;

namespace SyveTor.Content.Utils
{
	public static class ListUtils
	{
		/// <summary>
		/// Replaces the first card whose Id matches and keeps its position, or appends when none
		/// match.
		/// </summary>
		public static void SwapOrAddCard<T>(this List<T> cards, T card) where T : Card
		{
			var index = cards.FindIndex(c => c.Id == card.Id);
			if (index == -1)
			{
				cards.Add(card);
			}
			else
			{
				cards[index] = card;
			}
		}
	}
}
