/*
 * Module contract for creating or updating cards from XML by type, removing them by id, listing
 * them and saving.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;

namespace SyveTor.Content
{
	public interface ICardHandler : IModule
	{
		Card UpdateCard(XElement element, string type);

		void RemoveCard(int id);

		IList<Card> GetCards();

		void Save();
	}
}
