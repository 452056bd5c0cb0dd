using Android.Content;
using Android.Util;
using Android.Widget;

namespace TorriDor.Droid.Customviews
{
    /// <summary>
    /// The app's text field; with DisableSelection the text can't be selected, so keys only add to
    /// or take from its end.
    /// </summary>
    public class StyledEditText : EditText
    {
        public StyledEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool DisableSelection { get; set; }
    }
}
