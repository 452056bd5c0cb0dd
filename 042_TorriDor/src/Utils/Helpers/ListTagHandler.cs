/*
 * A tag handler for Android HTML conversion that gives list items a visible prefix. Three fields
 * persist across calls: the current list type, whether the next item is the first, and the
 * ordered-list counter. Opening ul or ol tags reset them. Each opening li then appends a bullet or
 * a number, with a newline before every item but the first. Closing tags change nothing.
 */
using Android.Text;
using Java.Util.Regex;
using Org.Xml.Sax;
using System;
using System.Linq;

namespace Utils.Helpers
{
    public class ListTagHandler : Java.Lang.Object, Html.ITagHandler
    {
        private bool _first = true;

        private string _parent;
        private int _index = 1;

        public void HandleTag(bool opening, string tag, IEditable output, IXMLReader xmlReader)
        {
            if (tag == "ul" && opening)
            {
                _parent = "ul";
                _first = true;
            }
            else if (tag == "ol" && opening)
            {
                _parent = "ol";
                _first = true;
                // Only ordered lists restart numbering; bullets need no counter.
                _index = 1;
            }
            // An li seen before any ul or ol leaves _parent null, so nothing is appended for it.
            if (tag == "li" && opening)
            {
                if (_parent == "ul")
                {
                    if (_first)
                    {
                        output.Append("\t• ");
                        _first = false;
                    }
                    else
                    {
                        output.Append("\n\t• ");
                    }
                }
                else if (_parent == "ol")
                {
                    if (_first)
                    {
                        output.Append("\t" + _index + ". ");
                        _first = false;
                    }
                    else
                    {
                        // For example, "<ol><li>a<li>b" produces "\t1. a\n\t2. b".
                        output.Append("\n\t" + _index + ". ");
                    }
                    _index++;
                }
            }
        }
    }
}
