using SyveTor.Core.Modules;

namespace SyveTor.OpenUrl
{
    /// <summary>
    /// The open-url cards need only the common screens (loading indicator) from the UI layer.
    /// </summary>
    public interface IOpenUrlFrontend : IModuleFrontend
    {
    }
}
