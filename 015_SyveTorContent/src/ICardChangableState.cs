/*
 * Callback that receives a card, an XML element and the card's new state.
 */
using System.Xml.Linq;
using SyveTor.Content.Model;

namespace SyveTor.Content
{
	public interface ICardChangableState
	{   
		void OnChangedState(Card card, XElement element, Card.States state);
	}
}
