/*
 * A main-screen item that reports its card type, optionally for a given screen; the screen
 * defaults to Default.
 */
namespace SyveTor.Core.UI
{
    public interface IMainScreenElement
    {
        MainScreenElementType GetScreenCardType(ApplicationScreenType type = ApplicationScreenType.Default);
    }
}
