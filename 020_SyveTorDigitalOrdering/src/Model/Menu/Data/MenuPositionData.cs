using System;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// Adds nothing to MenuItemData; it only gives regular positions their own type.
    /// </summary>
    [Serializable]
    public class MenuPositionData : MenuItemData
    {
        // purely for clean serialization
    }
}
