/*
 * Collects combo items under a title. The constructor starts with an empty title and an empty
 * list, so GetLastGroupItem returns null instead of throwing when nothing has been added.
 */
using System.Collections.Generic;
using System.Linq;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    public class CartMenuComboGroup
    {
        public string GroupTitle;
        public List<ComboGroupItem> ComboGroupItems;

        public CartMenuComboGroup()
        {
            GroupTitle = string.Empty;
            ComboGroupItems = new List<ComboGroupItem>();
        }

        public ComboGroupItem GetLastGroupItem()
        {
            return ComboGroupItems.LastOrDefault();
        }

        public void AddComboGroupItem(ComboGroupItem item)
        {
            ComboGroupItems.Add(item);
        }
    }
}
