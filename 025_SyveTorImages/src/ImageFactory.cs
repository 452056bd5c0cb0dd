/*
 * Creates LPImage objects whose pixel size comes from a named size category. The static shortcuts
 * each start a Builder for one ImageSizeType. PlaceHolder optionally flags the image. Build
 * resolves the size through the ImagesModule's IImageSizes and constructs the LPImage.
 */
using SyveTor.Core.Modules;
using SyveTor.Images.Model;

namespace SyveTor.Images
{
    public static class ImageFactory
    {
        /// <summary>
        /// Each value maps to one IImageSizes getter in Build.
        /// </summary>
        public enum ImageSizeType
        {
            DefaultPreviewCard = 0,
            Preview = 1,
            Big = 2,
            MenuCategory = 3,
            MenuPreview = 4
        }

        /// <summary>
        /// Holds either a size category or an explicit ImageSize. An explicit size always wins,
        /// because Build looks up a category only while _imageSize is null.
        /// </summary>
        public class Builder
        {
            private readonly ImageSizeType _imageSizeType;
            private readonly string _url;
            private readonly string _imageUrlType;
            private bool _needToShowPlaceHolder;
            /// <summary>
            /// Not readonly, because Build fills it in lazily and later Build calls reuse that
            /// cached value.
            /// </summary>
            private ImageSize _imageSize;

            public Builder(ImageSizeType imageSizeType, string url, string imageUrlType)
            {
                _imageSizeType = imageSizeType;
                _url = url;
                _imageUrlType = imageUrlType;
            }

            /// <summary>
            /// With this constructor _imageSizeType keeps its default, DefaultPreviewCard, but it
            /// is never consulted unless the passed size is null.
            /// </summary>
            public Builder(ImageSize imageSize, string url, string imageUrlType)
            {
                _imageSize = imageSize;
                _url = url;
                _imageUrlType = imageUrlType;
            }

            public Builder PlaceHolder()
            {
                _needToShowPlaceHolder = true;
                return this;
            }

            /// <summary>
            /// Each call returns a new LPImage, but the resolved size object is shared between
            /// images built from the same builder.
            /// </summary>
            public LPImage Build()
            {
                if (_imageSize == null)
                {
                    // With no ImagesModule instance, the image falls back to a 0x0 size.
                    if (BaseModule<ImagesModule, ImagesModel>.Instance != null)
                    {
                        switch (_imageSizeType)
                        {
                            case ImageSizeType.DefaultPreviewCard:
                                _imageSize = BaseModule<ImagesModule, ImagesModel>.Instance.ImageSizes.GetDefaultPreviewCardSize();
                                break;
                            case ImageSizeType.Preview:
                                _imageSize = BaseModule<ImagesModule, ImagesModel>.Instance.ImageSizes.GetPreviewIconSize();
                                break;
                            case ImageSizeType.Big:
                                _imageSize = BaseModule<ImagesModule, ImagesModel>.Instance.ImageSizes.GetCardImageSize();
                                break;
                            case ImageSizeType.MenuCategory:
                                _imageSize = BaseModule<ImagesModule, ImagesModel>.Instance.ImageSizes.GetMenuCategoryImageSize();
                                break;
                            case ImageSizeType.MenuPreview:
                                _imageSize = BaseModule<ImagesModule, ImagesModel>.Instance.ImageSizes.GetMenuItemPreviewImage();
                                break;
                        }
                    }
                    else
                    {
                        _imageSize = new ImageSize(0, 0);
                    }
                }
                // The placeholder flag is copied onto the image; it is false unless PlaceHolder
                // was called.
                return new LPImage(_imageSize, _url, _imageUrlType) { NeedToShowPlaceholder = _needToShowPlaceHolder, 
                    
                };
            }
        }

        /// <summary>
        /// Preview maps to GetPreviewIconSize, Big to GetCardImageSize, and MenuPreview to
        /// GetMenuItemPreviewImage; the others match their getters by name.
        /// </summary>
        public static Builder Preview(string url, string imageUrlType)
        {
            return new Builder(ImageSizeType.Preview, url, imageUrlType);
        }

        public static Builder DefaultPreview(string url, string imageUrlType)
        {
            return new Builder(ImageSizeType.DefaultPreviewCard, url, imageUrlType);
        }

        public static Builder Big(string url, string imageUrlType)
        {
            return new Builder(ImageSizeType.Big, url, imageUrlType);
        }

        public static Builder MenuCategory(string url, string imageUrlType)
        {
            return new Builder(ImageSizeType.MenuCategory, url, imageUrlType);
        }


        public static Builder MenuPreview(string url, string imageUrlType)
        {
            return new Builder(ImageSizeType.MenuPreview, url, imageUrlType);
        }
    }
}
