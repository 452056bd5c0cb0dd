/*
 * Builds an HTML string step by step; each method rewrites the stored markup and returns this, so
 * calls can be chained. Call ColoredHtmlLinks before WrapHtmlTag so the added head and body end up
 * inside the html element.
 */
using Android.Graphics;

namespace Utils.WebHelpers
{
    public class HtmlHelper
    {
        private string _html;

        public HtmlHelper(string sourceHtml)
        {
            _html = sourceHtml;
        }

        public string Html { get => _html; }

        public HtmlHelper ColoredHtmlLinks(Color textColor, string bodyAttributes = "")
        {
            var colorString = GetRgbaColor(textColor);

            // Doubled braces produce literal CSS braces under string.Format, and the current
            // markup becomes the body content.
            _html = string.Format("<head><style>a {{color: {0};}}</style></head><body>{1}</body>", colorString, _html);

            return this;
        }

        public HtmlHelper WrapHtmlTag()
        {
            _html = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\"\n\"http://www.w3.org/TR/html4/strict.dtd\">" +
                "<html>" + _html + "</html>";

            return this;
        }

        public static string GetRgbaColor(Color textColor)
        {
            // The channels are written as 0–255 integers, so opaque red gives "rgba(255,0,0,255)".
            return string.Format("rgba({0},{1},{2},{3})", textColor.R, textColor.G, textColor.B, textColor.A);
        }
    }
}
