/*
 * Builds a numeric entry text one key at a time: characters map to Key values, and each key yields
 * new text computed from the current text, which is returned rather than stored. The currency
 * string fixes the decimal separator, and WithSeparator and the money flag limit what may be
 * typed.
 */
using System;

namespace SyveTor.View
{
    public enum Key
    {
        Key0, Key1, Key2, Key3, Key4, Key5, Key6, Key7, Key8, Key9, KeyDecimalSeparator, KeyBackspace, KeyEmpty
    }

    public enum DecimalSeparatorPosition
    {
        Left, Right
    }

    public class LpKeyboard
    {
        public char DecimalSeparator { get; }
        public DecimalSeparatorPosition DecimalSeparatorPosition { get; }

        public bool WithSeparator { get; set; }

        public string CurrencyString { get; }
        private readonly bool _isMoney;

        public LpKeyboard(bool isMoney, string currencyString)
        {
            WithSeparator = true;
            _isMoney = isMoney;
            CurrencyString = currencyString;
            // Currency strings containing "$" or "€" get '.' and Left; any other string gets ','
            // and Right. A null string throws here.
            DecimalSeparator = CurrencyString.Contains("$") || CurrencyString.Contains("€") ? '.' : ',';
            DecimalSeparatorPosition = (CurrencyString.Contains("$") || CurrencyString.Contains("€"))
                ? DecimalSeparatorPosition.Left
                : DecimalSeparatorPosition.Right;
        }

        public string OnKeyPressed(char c, string actualText)
        {
            Key key;
            // Both '.' and ',' count as the separator key, whichever separator this keyboard uses.
            if (c == '.' || c == ',')
            {
                key = Key.KeyDecimalSeparator;
            }
            else if (c == (char) 0)
            {
                key = Key.KeyBackspace;
            }
            else if ("0123456789".Contains(c.ToString()))
            {
                // Key0 through Key9 are declared first, so their enum values are 0 to 9 and the
                // digit's numeric value casts straight to the matching key.
                key = (Key)(int)char.GetNumericValue(c);
            }
            else
            {
                key = Key.KeyEmpty;
            }

            return OnKeyPressed(key, actualText);
        }

        public string OnKeyPressed(Key key, string actualText)
        {
            switch (key)
            {
                case Key.KeyDecimalSeparator:
                    if (!WithSeparator)
                        return actualText;
                    if (actualText.Contains(DecimalSeparator.ToString()))
                        return actualText;
                    // A separator is refused once the text exceeds eight characters; on empty text
                    // it becomes "0" followed by the separator.
                    if (actualText.Length > 8)
                        return actualText;
                    if (actualText.Length == 0)
                        return "0" + DecimalSeparator;
                    else
                        return actualText + DecimalSeparator;

                case Key.KeyEmpty:
                    return actualText;

                case Key.KeyBackspace:
                    if (actualText.Length == 0)
                        return actualText;
                    else
                        return actualText.Substring(0, actualText.Length - 1);

                default:
                    // With a separator present, a digit is refused once the integer part exceeds
                    // five characters or the fraction already has two. For example, "12.3" plus
                    // Key4 gives "12.34", and then Key5 leaves it unchanged.
                    if (actualText.Contains(DecimalSeparator.ToString()))
                    {
                        if (actualText.Split(DecimalSeparator)[0].Length > 5)
                        {
                            return actualText;
                        }
                        if (actualText.Split(DecimalSeparator)[1].Length >= 2)
                        {
                            return actualText;
                        }
                    }
                    else
                    {
                        if (actualText.Length > 8)
                        {
                            return actualText;
                        }
                    }
                    // For money, a lone "0" is replaced rather than extended: "0" plus Key5 gives
                    // "5", and "0" plus Key0 stays "0". The text "0." does not match, so it takes
                    // digits normally.
                    if (_isMoney)
                    {
                        if (actualText == "0" && (int)key == 0)
                            return actualText;
                        if (actualText == "0" && (int)key != 0)
                            return ((int)key).ToString();
                    }

                    return actualText + ((int)key).ToString();
            }
        }
    }
}
