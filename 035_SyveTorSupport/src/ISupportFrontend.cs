/*
 * Lets the support controller tell its UI to show the tech-support screen.
 */
namespace SyveTor.Support {
    public interface ISupportFrontend : SyveTor.Core.Modules.IModuleFrontend {
        void ShowTechsupportScreen();
    }

}
