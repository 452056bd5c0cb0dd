/*
 * Frontend contract for the partner module, extending IModuleFrontend with two screen-showing
 * commands.
 */
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Partner;
using SyveTor.Core.Model;
namespace SyveTor.Partner
{
	public interface IPartnerFrontend : IModuleFrontend
	{
        void ShowInfoScreen();
        void ShowPartnerLocationsScreen();
	}
}
