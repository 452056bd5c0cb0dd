/*
 * UI contract the controller calls to open the city-selection screen.
 */
using SyveTor.Cities.Model;
using SyveTor.Core.Modules;

namespace SyveTor.Cities
{
    public interface ICitiesFrontend : IModuleFrontend
    {
        void ShowSelectCityScreen(SelectCityAction action);
    }
}
