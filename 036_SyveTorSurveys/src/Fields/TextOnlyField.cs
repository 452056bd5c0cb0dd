/*
 * Display-only text block that accepts any input without storing it, always reports an answer and
 * sends an empty string to the server; its block type only selects the protocol subtype.
 */
using System;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    [Serializable]
    public class TextOnlyField : Field<string>
    {
        public enum TextBlockType
        {
            Header = 0,
            Paragraph = 1,
            Html = 2
        }

        public TextBlockType TextBlockFieldType { get; }

        /// <summary>
        /// The base is always given false for required, so these blocks are never mandatory.
        /// </summary>
        public TextOnlyField(TextBlockType type, int id, int priority, string title)
            : base(id, priority, false, title)
        {
            TextBlockFieldType = type;
        }

        public override bool CheckAndApplyAnswer(string answer, out string error)
        {
            error = null;
            return true;
        }

        public override string GetAnswerValueFormattedString()
        {
            // Returns null rather than empty text, so callers formatting answers must allow for
            // it.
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
            // Paragraph and any other value map to "paragraph"; Header and Html get their own
            // names.
            switch (TextBlockFieldType)
            {
                case TextBlockType.Header:
                    return "header";
                case TextBlockType.Html:
                    return "simple-html";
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
