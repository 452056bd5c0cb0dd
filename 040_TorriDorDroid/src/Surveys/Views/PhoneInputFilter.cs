/*
 * Input filter that rejects any insertion leaving the text an invalid phone number, as judged by
 * InputPhoneNumber.
 */
using Android.Text;
using Android.Util;
using Android.Widget;
using Java.Lang;
using SyveTor.Core.Utils;
using Exception = System.Exception;


namespace TorriDor.Droid.Surveys.Views
{
    class PhoneInputFilter : Java.Lang.Object, IInputFilter
    {
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            // Deletions have an empty source range and always pass.
            if (end > start)
            {
                var destTxt = dest.ToString();
                // Builds the text the edit would produce; for example, dest "+49", with the cursor
                // at 3 and source "1", gives "+491".
                var resultingTxt = destTxt.Substring(0, dstart) + source.SubSequence(start, end) + destTxt.Substring(dend);
                // Returning null keeps the insertion as typed; an empty string drops it.
                if (resultingTxt.Replace("++", "+").InputPhoneNumber())
                {
                    return null;
                }
                else
                {
                    return new String(string.Empty);
                }
            }
            return null;
        }
    }
}
