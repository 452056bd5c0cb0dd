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

		/// <summary>
		/// Sets the value under the key, adding the key when it is new.
		/// </summary>
		public static void AddOrUpdate<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
		{
			dictionary[key] = value;
		}
	}
}
