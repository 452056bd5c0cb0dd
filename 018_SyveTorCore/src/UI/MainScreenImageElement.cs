/*
 * A main-screen element that reports the Default card type, whatever screen type is passed.
 */
namespace SyveTor.Core.UI
{
    public class MainScreenImageElement : IMainScreenElement
    {
        public MainScreenElementType GetScreenCardType(ApplicationScreenType type = ApplicationScreenType.Default)
        {
            return MainScreenElementType.Default;
        }
    }
}
