namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// Dialog contract for showing a single message by its id.
    /// </summary>
    public interface IMessageDialogFragment
    {
        /// <returns>A value indicating whether the message was found and shown or not.</returns>
        bool TryShowMessage(long messageId);

        void Dismiss();
    }
}
