/*
 * Data-free main-screen element that only reports the image element type.
 */
using SyveTor.Images;

namespace SyveTor.Backend.UI
{
    public class MainScreenImageElement : IMainScreenElement
    {
        public MainScreenElementType ScreenCardType => MainScreenElementType.Image;
    }
}
