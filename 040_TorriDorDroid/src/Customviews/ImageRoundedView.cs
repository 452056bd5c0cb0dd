using Android.Content;
using Android.Util;
using Android.Widget;

namespace TorriDor.Droid.Customviews
{
    /// <summary>
    /// An image with rounded corners, for platforms where the card does not clip its content; the
    /// side named by PreventRoundCornersSide keeps square corners.
    /// </summary>
    public class ImageRoundedView : ImageView
    {
        public ImageRoundedView(Context context) : base(context) { }

        public ImageRoundedView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public float CornerRadius { get; set; }

        public PreventRoundCornersSide PreventRoundCornersSide { get; set; }
    }
}
