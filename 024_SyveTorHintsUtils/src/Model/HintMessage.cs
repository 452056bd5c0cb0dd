using SyveTor.Messages.Model;
using SyveTor.Texts;

namespace SyveTor.Hints.Model
{
    /// <summary>
    /// A message that shows a configured hint; it goes into the queue only when ShowHint allows it.
    /// </summary>
    public class HintMessage : Message
    {
        public Hint Hint { get; }

        public HintMessage(Hint hint) : base(hint?.Text, hint?.Header)
        {
            Hint = hint;
            SetPositiveButton(I18N.CONTINUE, null);
        }

        /// <summary>
        /// A hint the partner has not configured is never shown.
        /// </summary>
        public virtual bool ShowHint()
        {
            return Hint != null;
        }
    }
}
