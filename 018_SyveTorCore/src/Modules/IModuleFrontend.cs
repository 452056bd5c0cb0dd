namespace SyveTor.Core.Modules
{
    /// <summary>
    /// What every module's frontend (each I*Frontend extends it) does for the module's controller.
    /// </summary>
    public interface IModuleFrontend
    {
        void ShowLoadingIndicator(string text, float backgroundAlpha = 1f);

        void HideLoadingIndicator();

        void MakeCall(string phone);

        void ExitApplication();
    }
}
