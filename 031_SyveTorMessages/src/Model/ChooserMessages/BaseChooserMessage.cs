/*
 * A generic base for chooser messages, which adds a list of buttons of item type T to the message
 * text.
 */
namespace SyveTor.Messages.Model.ChooserMessages
{
    public abstract class BaseChooserMessage<T> : Message where T : BaseChooserMessageItem
    {
        /// <summary>
        /// The constructor never sets this list, so it stays null until a caller assigns one.
        /// </summary>
        public System.Collections.Generic.List<T> Buttons { get; set; }

        public BaseChooserMessage(string text) : base(text)
        {
        }
    }
}
