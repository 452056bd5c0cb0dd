/*
 * Whether a modifier group allows one choice or several.
 */
namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    public enum GroupModifierType
    {
        SelectOne,
        Multiselect
    }
}
