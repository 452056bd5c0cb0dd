using SyveTor.Core.Modules;

namespace SyveTor.Maps
{
    /// <summary>
    /// Maps frontend.
    /// </summary>
    public interface IMapsFrontend : IModuleFrontend
    {
        /// <summary>
        /// Opens a map at the given location.
        /// </summary>
        void OpenMaps(double latitude, double longitude, string name = "");
    }
}
