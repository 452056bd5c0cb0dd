/*
 * General text box whose TextBoxType and Meta together choose the placeholder, keyboard, protocol
 * form names and validation. Number boxes keep MinValue and MaxValue as integer text and check
 * answers against them before StringField's common handling; Name and Surname answers, including
 * those of a linked question when this field's Meta is undefined, are limited in length by
 * CheckAnswer. Defaults are applied only for OneLine, Multiline and in-range Number boxes.
 */
using System;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Partner;
using SyveTor.Surveys.Model;
using SyveTor.Surveys.Utils;
using SyveTor.Texts;

namespace SyveTor.Surveys.Fields
{
    public enum TextBoxType
    {
        Password = 0,
        Multiline = 1,
        OneLine = 2,
        Number = 3,
        CamelCase = 4
    }

    [Serializable]
    public class TextBoxField : StringField
    {
        /// <summary>
        /// Fixed at construction; every type-dependent method switches on it.
        /// </summary>
        public TextBoxType TextBoxFieldType { get; }

        public TextBoxField(TextBoxType type, int id, int priority, bool required, string title, Meta meta = Meta.NotDefined, string placeholder = "", WhenShow whenShow = WhenShow.Default, string minValue="", string maxValue="", string defaultValue = "")
            : base(id, priority, required, title, meta, placeholder, whenShow)
        {

            TextBoxFieldType = type;

            // A caller-supplied placeholder always wins; the Meta only picks the fallback text.
            switch (meta)
            {
                case Meta.Name:
                    Placeholder = String.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_NAME : placeholder;
                    break;

                case Meta.Surname:
                    Placeholder = String.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_SURNAME : placeholder;
                    break;
                case Meta.Zip:
                    Placeholder = String.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_ZIP : placeholder;
                    break;
                default:
                    Placeholder = String.IsNullOrWhiteSpace(placeholder) ? I18N.PLACEHOLDER_DEFAULT : placeholder;
                    break;
            }

            // Password and CamelCase boxes get no default here.
            switch (type)
            {
                case TextBoxType.Multiline:
                case TextBoxType.OneLine:
                    DefaultValue = string.IsNullOrWhiteSpace(defaultValue) ? "" : defaultValue;
                    SetAnswer(DefaultValue);
                    break;
                case TextBoxType.Number:
                    DefaultValue = string.IsNullOrWhiteSpace(defaultValue) ? "" : defaultValue;
                    // Missing bounds become 1 and int.MaxValue as text, so by default zero and
                    // negative numbers fall outside the range.
                    MinValue = string.IsNullOrWhiteSpace(minValue) ? "1" : minValue;
                    MaxValue = string.IsNullOrWhiteSpace(maxValue) ? "2147483647" : maxValue;
                    // An empty or out-of-range default is not applied; e.g. default "0" with the
                    // minimum of 1 leaves the box empty.
                    if (IsInsideMinMaxDiapazon(DefaultValue))
                    {
                        SetAnswer(DefaultValue);
                    }
                    break;
            }
        }
        
        public override bool HasAnswer()
        {
            // A non-blank Number answer counts only if it parses and lies in range, so "abc", or
            // "0" with min 1, report false.
            if (TextBoxFieldType == TextBoxType.Number && !string.IsNullOrWhiteSpace(EnteredAnswer))
            {
                return IsInsideMinMaxDiapazon(EnteredAnswer);
            }
            return base.HasAnswer();
        }
        private bool IsInsideMinMaxDiapazon(string answer)
        {
            if ( int.TryParse(answer, out var result) )
            {
                // MinValue and MaxValue must hold integer text here, since int.Parse throws
                // otherwise; both ends are inclusive.
                if ( int.Parse(MinValue) <= result && int.Parse(MaxValue) >= result )
                {
                    return true;
                }
            }
            return false;
        }
        public override string GetOldProtocolFormType()
        {
            switch (TextBoxFieldType)
            {
                case TextBoxType.Multiline:
                    return "multiline-edit-text";
                case TextBoxType.Number:
                    return "edit-number";
                case TextBoxType.Password:
                    return "password";
            }

            // OneLine and CamelCase boxes fall through to the plain edit-text form.
            return "edit-text";
        }

        public override string GetProtocolFormSubtype()
        {
            // Checked first, so a OneLine box with Name or Surname meta reports camel-case;
            // Multiline, Password and Number boxes never do, because GetKeyboardType returns
            // earlier for them.
            if (GetKeyboardType() == KeyboardTypes.CamelCase) return "camel-case";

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
            // Only Number boxes get the Digits keyboard, so only they report the number form.
            if (GetKeyboardType() == KeyboardTypes.Digits)
            {
                return "number";
            } else
            {
                return "text";
            }
        }
        
        public override KeyboardTypes GetKeyboardType()
        {
            // Order matters: the type checks run before the Meta check, so a Multiline Name box
            // gets the sentence keyboard.
            if (TextBoxFieldType == TextBoxType.Multiline) return KeyboardTypes.Sentence;
            if (TextBoxFieldType == TextBoxType.Password ) return KeyboardTypes.Password;
            if (TextBoxFieldType == TextBoxType.Number) return KeyboardTypes.Digits;
            if (Meta == Meta.Name || Meta == Meta.Surname || TextBoxFieldType == TextBoxType.CamelCase)
            {
                return KeyboardTypes.CamelCase;
            }

            return KeyboardTypes.Default;
        }

        public override bool CheckAndApplyAnswer(string answer, out string error)
        {
            if (TextBoxFieldType == TextBoxType.Number && !string.IsNullOrWhiteSpace(answer))
            {
                // Non-blank answers in number boxes are checked for format and range before the base checks.
                if (!RegularExpressions.IsNumberCorrect(answer))
                {
                    error = I18N.ERROR_INCORRECT_ANSWER;
                    return false;
                }
                // Values beyond int range that pass the format check are refused.
                if (!int.TryParse(answer, out var inputNumber))
                {
                    error = I18N.ERROR_INCORRECT_ANSWER;
                    return false;
                }
                // E.g. range 1..10: "0" and "11" are refused, "5" goes on to the base checks;
                // blank answers skip straight to the base, where Required decides.
                var minValue = Convert.ToInt32(MinValue);
                var maxValue = Convert.ToInt32(MaxValue);
                if (minValue > inputNumber || maxValue < inputNumber )
                {
                    error = I18N.ERROR_INCORRECT_ANSWER;
                    return false;
                }
            }
            return base.CheckAndApplyAnswer(answer, out error);
        }

        internal override bool CheckAnswer(string answer, out string error)
        {
            error = null;
            var checkingMeta = Meta;
            if (checkingMeta == Meta.NotDefined)
            {
                // Zero means no linked question; otherwise the linked field's Meta is borrowed,
                // and an unresolved lookup keeps this field's undefined Meta.
                if ( LinkedQuestionId != 0)
                {
                    if ( Engine.Instance.GetModule<ILinkableQuestions>()?.GetFieldById( LinkedQuestionId )?.Meta is var fieldMeta )
                    {
                        checkingMeta = fieldMeta ?? Meta;
                    }
                }
            }

            if (checkingMeta == Meta.Name || checkingMeta == Meta.Surname)
            {
                // The answer is already trimmed by StringField, so 59 characters pass and 60 are
                // refused.
                if (answer.Length >= 60)
                {
                    error = I18N.BIO_QUESTIONS_LIMITS_MESSAGE;
                    return false;
                }
            }
            return true;
        }

        public override string GetDefaultAnswer()
        {
            // Password and CamelCase boxes, and blank defaults, defer to Field's own default.
            if (!string.IsNullOrWhiteSpace(DefaultValue)
                && (TextBoxFieldType == TextBoxType.Number 
                    || TextBoxFieldType == TextBoxType.Multiline 
                    || TextBoxFieldType == TextBoxType.OneLine))
            {
                return DefaultValue;
            }
            else
            {
                return base.GetDefaultAnswer();
            }
        }
    }
}
