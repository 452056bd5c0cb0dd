/*
 * Wraps one modifier's data for display (image, description, prices) and finds which group of a
 * menu item offers it.
 */
using System.Linq;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Images.Model;
using SyveTor.Partner.Utils;

namespace SyveTor.DigitalOrdering.Model.Menu
{
	public class Modifier : BaseEntity<ModifierData>
	{

		public LPImage Image => BaseData.Image;

		public string Description => BaseData.Description;

		public CurrencyContainer Prices => BaseData.Prices;

		public string FormattedPrice
		{
			get
			{
				// A zero price shows as an empty string and not as a formatted zero.
				if (Prices.Price == 0) return "";
				return Formatter.FormatAmount(Prices.Price);
			}
		}

		public Modifier(ModifierData modifierData, MenuIdentificator menuIdentifier) : base(modifierData, menuIdentifier)
		{
		}

		public GroupModifier GetParentGroupModifier(MenuItem _menuItem)
		{
			// Matches by PosId against each group's filtered Modifiers list and returns the first
			// matching group, or null when none matches.
			return _menuItem.GroupModifiers.FirstOrDefault(group => group.Modifiers.FirstOrDefault(mod => mod.PosId == PosId) != null);
		}
	}
}
