/*
 * Opens a URL in-app or in the full browser; the Handle variant returns a bool.
 */
namespace SyveTor.Core.Modules
{
    public interface IUrlOpenHandler
    {
        void OpenUrl(string url, bool openInFullBrowser);

        bool OpenUrlHandle(string url, bool openInFullBrowser);
    }
}
