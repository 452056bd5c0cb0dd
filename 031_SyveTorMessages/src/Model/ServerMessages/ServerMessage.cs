/*
 * Base for serializable server messages. Each one fixes its Type at construction and starts at
 * Server priority. Show calls the subclass's SetButtonsAndActions before the base Show, so the
 * buttons are built from the property values at display time.
 */
using System;

namespace SyveTor.Messages.Model.ServerMessages
{
    [Serializable]
    public abstract class ServerMessage : Message
    {
        public readonly ServerMessageTypes Type;

        protected ServerMessage(ServerMessageTypes type, string text, long expirationTimestamp) : base(text, null, expirationTimestamp)
        {
            Type = type;
            // Subclass constructors run after this one and may replace this priority, as
            // PointsMessage does.
            Priority = Priorities.Server;
        }

        public override bool Show()
        {
            SetButtonsAndActions();

            return base.Show();
        }

        protected abstract void SetButtonsAndActions();

        public enum ServerMessageTypes
        {
            TextOnly,
            TextWithPoints,
            TextWithCard,
            OpenUrl,
            MakeCall,
            PointsOnly,
            Feedback,
        }
    }
}
