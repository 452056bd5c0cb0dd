/*
 * A serializable server message of type TextWithPoints that stores a points count and a points
 * string. When shown, it offers one OK button, which asks the module controller to show the main
 * screen.
 */
using System;
using SyveTor.Core.Modules;
using SyveTor.Images.Model;
using SyveTor.Texts;

namespace SyveTor.Messages.Model.ServerMessages
{
    [Serializable]
    public class PointsMessage : ServerMessage
    {
        private string _pointsString;

        public int Points { get; set; }

        /// <summary>
        /// Write-only: the setter stores the value in _pointsString.
        /// </summary>
        public string PointsString
        {
            set => _pointsString = value;
        }

        public PointsMessage(int points, string pointsString, string text, long expirationTimestamp) : base(ServerMessageTypes.TextWithPoints, text, expirationTimestamp)
        {
            Points = points;
            PointsString = pointsString;
            // Replaces the Server priority set in the base constructor, which runs before this
            // body.
            Priority = Priorities.Points;
        }

        protected override void SetButtonsAndActions()
        {
            // The null-conditional call does nothing when no controller is set.
            SetPositiveButton(I18N.OK, () => { MessagesModule.Instance.Controller?.ShowMainScreen(); });
        }
    }
}
