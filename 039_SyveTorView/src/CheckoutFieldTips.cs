/*
 * Extends a tip checkout field with a list of allowed tip percentages and steps the percent label
 * up or down through that list in the list's own order. The caller fills Tips, sets
 * OnTipPercentChanged, and passes its label text by reference so these methods can rewrite it.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.UI;

namespace SyveTor.View
{
    public class CheckoutFieldTips : CheckoutField
    {
        public List<int> Tips { get; } = new List<int>();

        public Action<int> OnTipPercentChanged { get; set; }

        public string PercentView { get; }

        public CheckoutFieldTips(string header, decimal value, string percentView) : base(CheckoutFieldTypes.Tip, header, value)
        {
            PercentView = percentView;
        }

        /// <summary>
        /// Strips "%" and parses the rest with int.Parse, which throws on non-numeric text. With
        /// Tips [10, 15, 20] and "15%", the callback gets 10 and the text becomes "10%". The text
        /// stays unchanged when it is at the first entry, when it is not found (IndexOf returns
        /// -1), or when no callback is set.
        /// </summary>
        public void TipPercentDecreaseClick(ref string text)
        {
            var tip = int.Parse(text.Replace("%", ""));
            var index = Tips.IndexOf(tip);

            if (index > 0 && OnTipPercentChanged != null)
            {
                OnTipPercentChanged(Tips[index - 1]);
                text = Tips[index - 1] + "%";
            }
        }

        /// <summary>
        /// Because IndexOf returns -1 for a value not in Tips, an unknown value steps to Tips[0]
        /// when the list is non-empty. The callback runs before the text is rewritten.
        /// </summary>
        public void TipPercentIncreaseClick(ref string text)
        {
            var tip = int.Parse(text.Replace("%", ""));
            var index = Tips.IndexOf(tip);
            if (index < Tips.Count - 1 && OnTipPercentChanged != null)
            {
                OnTipPercentChanged(Tips[index + 1]);
                text = Tips[index + 1] + "%";
            }
        }
    }
}
