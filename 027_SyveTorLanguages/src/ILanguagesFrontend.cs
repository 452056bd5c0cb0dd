/*
 * Frontend contract that adds one call to show the language selection screen.
 */
using SyveTor.Core.Modules;
using SyveTor.Languages.Model;

namespace SyveTor.Languages
{
    public interface ILanguagesFrontend : IModuleFrontend
    {
        void ShowSelectLanguageScreen(SelectLanguageAction action);
    }
}
