/*
 * General text input whose TextBoxType, together with Meta, picks the placeholder, keyboard and
 * protocol type strings. GetKeyboardType is the central decision: GetProtocolFormType and
 * GetProtocolFormSubtype both derive from it, so reordering its checks changes what the server is
 * told. CheckAnswer only limits name and surname length and, for Number boxes, requires
 * IsNumberCorrect.
 */
using System;
using SyveTor.Core.Texts;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model.Forms.Fields
{
    [Serializable]
    public class TextBoxField : StringField
    {
        public enum TextBoxType
        {
            Password,
            Multiline,
            OneLine,
            Number,
            CamelCase
        }

        public TextBoxType TextBoxFieldType { get; }

        public TextBoxField(TextBoxType type, int id, int priority, bool required, string text, Meta meta = Meta.NotDefined,
            string placeholder = "", WhenShow whenShow = WhenShow.Default)
            : base(id, priority, required, text, meta, placeholder, whenShow)
        {
            TextBoxFieldType = type;
            // Only Name, Surname and Zip get specific placeholders; every other meta gets the
            // default text when none is given.
            switch (meta)
            {
                case Meta.Name:
                    Placeholder = string.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_NAME : placeholder;
                    break;
                case Meta.Surname:
                    Placeholder = string.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_SURNAME : placeholder;
                    break;
                case Meta.Zip:
                    Placeholder = string.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_ZIP : placeholder;
                    break;
                default:
                    Placeholder = string.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_DEFAULT : placeholder;
                    break;
            }
        }

        public override string GetOldProtocolFormType()
        {
            // OneLine and CamelCase both fall to "edit-text"; this mapping gives no separate
            // camel-case value.
            switch (TextBoxFieldType)
            {
                case TextBoxType.Multiline:
                    return "multiline-edit-text";
                case TextBoxType.Number:
                    return "edit-number";
                case TextBoxType.Password:
                    return "password";
                default:
                    return "edit-text";
            }
        }

        public override string GetProtocolFormSubtype()
        {
            // Checked before the type switch, so a OneLine box with Name or Surname meta reports
            // "camel-case", not "plain".
            if (GetKeyboardType() == KeyboardTypes.CamelCase)
            {
                return "camel-case";
            }
            switch (TextBoxFieldType)
            {
                case TextBoxType.Password:
                    return "password";
                case TextBoxType.Multiline:
                    return "multiline";
                default:
                    return "plain";
            }
        }

        public override string GetProtocolFormType()
        {
            // Only Number boxes map to Digits, so only they report "number".
            return GetKeyboardType() == KeyboardTypes.Digits ? "number" : "text";
        }

        public override KeyboardTypes GetKeyboardType()
        {
            // Order matters: the type checks come before the meta check, so a Password box with
            // Name meta still gets the Password keyboard.
            if (TextBoxFieldType == TextBoxType.Multiline)
            {
                return KeyboardTypes.Sentence;
            }
            if (TextBoxFieldType == TextBoxType.Password)
            {
                return KeyboardTypes.Password;
            }
            if (TextBoxFieldType == TextBoxType.Number)
            {
                return KeyboardTypes.Digits;
            }
            if (Meta == Meta.Name || (Meta == Meta.Surname || TextBoxFieldType == TextBoxType.CamelCase))
            {
                return KeyboardTypes.CamelCase;
            }
            return KeyboardTypes.Default;
        }

        internal override bool CheckAnswer(string answer, out string error)
        {
            error = null;
            if (Meta == Meta.Name || Meta == Meta.Surname)
            {
                // Example: a 100-character name fails and a 99-character one passes; the error is
                // an empty string rather than a message.
                if (answer.Length >= 100)
                {
                    error = "";
                    return false;
                }
            }
            // A failing Number box returns false with error still null.
            if (TextBoxFieldType == TextBoxType.Number && !RegularExpressions.IsNumberCorrect(answer))
            {
                answer = "";
                return false;
            }
            return true;
        }
    }
}
