using System;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    /// <summary>
    /// A cart entry made from a menu entity's data, kept with the key of the menu it came from.
    /// </summary>
    [Serializable]
    public abstract class CartBaseItem<T> where T : BaseEntityData
    {
        public T BaseEntity { get; protected set; }

        public MenuIdentificator MenuIdentifier { get; protected set; }

        public string Id => BaseEntity?.Id;

        public string Label => BaseEntity?.Label;

        protected CartBaseItem()
        {
        }

        protected CartBaseItem(T baseEntity, MenuIdentificator menuIdentifier)
        {
            BaseEntity = baseEntity;
            MenuIdentifier = menuIdentifier;
        }

        protected DoMenu GetMenu()
        {
            return DigitalOrderingModule.Instance.GetMenu(MenuIdentifier);
        }
    }
}
