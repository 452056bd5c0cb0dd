/*
 * Builds an HTML string by chaining wrappers around a source fragment. ColoredHtmlLinks adds a
 * head with a link colour rule plus a body element, and WrapHtmlTag adds a doctype and an html
 * element. Each call wraps the current text, so the order of calls decides the nesting.
 */
using Android.Graphics;

namespace TorriDor.Droid.Base.Utils.WebHelpers
{
    public class HtmlHelper
    {
        string _html;

        public HtmlHelper(string sourceHtml)
        {
            _html = sourceHtml;
        }
        
        public string Html => _html;
        
        public HtmlHelper ColoredHtmlLinks(Color textColor, string bodyAttributes = "")
        {
            var hexColor = GetRgbaColor(textColor);

            this._html = "<head><style>a {color: "
                  + hexColor
                  + ";}</style></head><body>"
                  + _html
                  + "</body>";

            // Returns the same instance so calls chain, and each call changes the stored text in
            // place.
            return this;
        }

        public HtmlHelper WrapHtmlTag()
        {
            this._html = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\"\n\"http://www.w3.org/TR/html4/strict.dtd\">"
                  + "<html>" + this._html + "</html>";

            return this;
        }

        public static string GetRgbaColor(Color textColor)
            => $"rgba({textColor.R},{textColor.G},{textColor.B},{textColor.A})";
    }
}
