using System.Collections.Generic;

namespace SyveTor.Content
{
	/// <summary>
	/// Class overrides default behaviour for specific sections.
	/// </summary>
	public interface ICustomSection
	{
		/// <summary>
		/// Used to replace default ordering behaviour.
		/// If returns false, default sorting will be used.
		/// </summary>
		/// <param name="section">section to sort items for</param>
		/// <param name="cards">Current ordering</param>
		/// <returns>True for applying new ordering, false for using default ordering.</returns>
		bool TrySortCards(Model.Section section, List<Model.Card> cards);
	}
}
