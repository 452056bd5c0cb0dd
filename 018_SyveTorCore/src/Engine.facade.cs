using SyveTor.Core.Messages;

namespace SyveTor.Core
{
    public partial class Engine
    {
        /// <summary>
        /// The one queue of the older message dialogs (MessagesConstructor, hints, server
        /// messages of 018) that the older screens use; no module holds this queue.
        /// </summary>
        public MessageCenter MessageCenter { get; } = new MessageCenter();
    }
}
