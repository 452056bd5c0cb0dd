/*
 * Display-only block (header, paragraph or HTML) placed among survey fields; it is never required,
 * accepts and discards any answer, always reports itself answered, and sends an empty string to
 * the server.
 */
using System;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class TextOnlyField : Field<string>
    {
        public enum TextBlockType
        {
            Header,
            Paragraph,
            Html
        }

        public TextBlockType TextBlockFieldType { get; }

        /// <summary>
        /// Passes required as false, so the block never demands input.
        /// </summary>
        public TextOnlyField(TextBlockType type, int id, int priority, string text) : base(id, priority, false, text, Meta.NotDefined)
        {
            TextBlockFieldType = type;
        }

        public override bool CheckAndApplyAnswer(string answer, out string error)
        {
            // The answer is not stored; EnteredAnswer stays as it was.
            error = null;
            return true;
        }

        public override string GetAnswerValueFormattedString()
        {
            // Returns null, not an empty string, so callers that format this value must handle
            // null.
            return null;
        }

        public override KeyboardTypes GetKeyboardType()
        {
            return KeyboardTypes.Default;
        }

        public override bool HasAnswer()
        {
            return true;
        }

        public override string GetOldProtocolFormType()
        {
            return "text-only";
        }


        public override string GetProtocolFormSubtype()
        {
            switch (TextBlockFieldType)
            {
                case TextBlockType.Header:
                    return "header";
                case TextBlockType.Html:
                    return "simple-html";
                // Paragraph and any other value map to "paragraph".
                default:
                    return "paragraph";
            }
        }

        public override string GetProtocolFormType()
        {
            return "text-block";
        }

        public override string GetAnswerToSendToServer()
        {
            return "";
        }
    }
}
