/*
 * Wraps a menu data record in read-only accessors: the non-generic base keeps the record privately
 * and forwards its id, visibility, POS fields and label, and the generic subclass exposes the same
 * record under its concrete data type. Each entity holds its menu's identifier, which GetMenu
 * hands to the module singleton to fetch the menu.
 */
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Menu.Data;

namespace SyveTor.DigitalOrdering.Model.Menu
{
    public abstract class BaseEntity<T> : BaseEntity where T : BaseEntityData
    {
        public T BaseData { get; }

        protected BaseEntity(T baseData, MenuIdentificator menuIdentifier) : base(baseData, menuIdentifier)
        {
            BaseData = baseData;
        }
    }

    public abstract class BaseEntity
    {
        private BaseEntityData _baseData;

        public string Id => _baseData.Id;
        public DoVisibility Visibility => _baseData.Visibility;
        public string PosId => _baseData.PosId;
        public string PosCode => _baseData.PosCode;
        public string Label => _baseData.Label;

        public MenuIdentificator MenuIdentifier { get; }

        public BaseEntity(BaseEntityData baseData, MenuIdentificator menuIdentifier)
        {
            _baseData = baseData;
            MenuIdentifier = menuIdentifier;
        }

        protected DoMenu GetMenu()
        {
            return DigitalOrderingModule.Instance.GetMenu(MenuIdentifier);
        }

        public override string ToString()
        {
            // For example Id "12" and Label "Soup" give "12\tSoup".
            return Id + "\t" + Label;
        }
    }
}
