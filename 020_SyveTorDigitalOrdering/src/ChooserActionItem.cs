using System;
using System.Threading.Tasks;
using SyveTor.DigitalOrdering.Model;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// One choice of a quick-order chooser: a title, a subtitle, the process type it orders with
    /// and the action run with the item or category uuid to open after it.
    /// </summary>
    public class ChooserActionItem
    {
        public string Title { get; }

        public string Subtitle { get; }

        public DoProcessType ProcessType { get; }

        public Func<string, Task> Action { get; }

        public ChooserActionItem(string title, string subtitle, DoProcessType processType, Func<string, Task> action)
        {
            Title = title;
            Subtitle = subtitle;
            ProcessType = processType;
            Action = action;
        }
    }
}
