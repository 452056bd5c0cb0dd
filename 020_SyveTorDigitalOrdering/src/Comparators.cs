/*
 * Comparison functions for sorting: processes, categories and menu positions by Priority with the
 * highest first, and gift positions by their linked present's price with the cheapest first. Each
 * returns -1, 0 or 1 and fits the Comparison<T> shape that List.Sort takes.
 */
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering
{
	internal static class Comparators
	{
		internal static int PriorityComparatorProcesses(DOProcess first, DOProcess second)
		{
			if (first.Priority > second.Priority)
			{
				return -1;
			}

			if (first.Priority < second.Priority)
			{
				return 1;
			}

			return 0;
		}

		internal static int PriorityComparatorCategories(DOCategory first, DOCategory second)
		{
			if (first.Priority > second.Priority)
				return -1;
			if (first.Priority < second.Priority)
				return 1;
			return 0;
		}

		internal static int PriorityComparatorPresents(DOPosition f, DOPosition s)
		{
			var first = f as DOGiftPosition;
			var second = s as DOGiftPosition;

			// If either side is not a gift position, the pair counts as equal, so price ordering
			// only ranks gift positions against each other.
			if (first == null || second == null)
				return 0;

			if (first.LinkedPresent.GetPrice() > second.LinkedPresent.GetPrice())
				return 1;

			if (first.LinkedPresent.GetPrice() < second.LinkedPresent.GetPrice())
				return -1;

			return 0;
		}

		internal static int PriorityComparatorMenuPositions(DOPosition first, DOPosition second)
		{
			if (first.Priority > second.Priority)
				return -1;

			if (first.Priority < second.Priority)
				return 1;

			return 0;
		}
	}
}
