/*
 * Forwards map-opening requests to the maps frontend given at construction, either as raw
 * coordinates with an optional label or as the latitude, longitude and name taken from an outlet.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Modules;

namespace SyveTor.Maps
{
    /// <summary>
    /// Maps controller.
    /// </summary>
    public class MapsController : BaseModuleController<MapsModule, MapsModel, IMapsFrontend>
    {  
        public MapsController(IMapsFrontend frontend) : base(frontend)
        {            
        }

        public void OpenMaps(double latitude, double longitude, string name = "")
        {
            Frontend.OpenMaps(latitude, longitude, name);
        }

        public void OpenMaps(Outlet outlet)
        {
            Frontend.OpenMaps(outlet.Latitude, outlet.Longitude, outlet.Name);
        }
    }
}
