using Newtonsoft.Json.Converters;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// Reads and writes menu enums by their EnumMember wire values ("active", "hidden", ...).
    /// </summary>
    public class DoEntityJsonConverter : StringEnumConverter
    {
    }
}
