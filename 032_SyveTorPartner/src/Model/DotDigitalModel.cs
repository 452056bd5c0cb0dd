/*
 * DotDigital question options for SMS and email are held as two OptionModel instances.
 * Newtonsoft.Json builds both types through the constructors marked JsonConstructor. The private
 * parameterless constructors give no other public way to create them.
 */
using System;
using Newtonsoft.Json;

namespace SyveTor.Partner.Model
{
    [Serializable]
    public class DotDigitalModel
    {
        private DotDigitalModel()
        {
        }

        [JsonConstructor]
        public DotDigitalModel(OptionModel smsOption, OptionModel emailOption)
        {
            SmsOption = smsOption;
            EmailOption = emailOption;
        }

        public OptionModel SmsOption { get; set; }
        public OptionModel EmailOption { get; set; }
    }

    [Serializable]
    public class OptionModel
    {
        private OptionModel()
        {
        }

        /// <summary>
        /// Callers who omit isCheckedByDefault get false, so an option starts unchecked unless that
        /// argument is passed as true.
        /// </summary>
        [JsonConstructor]
        public OptionModel(int questionId, bool isChangeable, bool isCheckedByDefault = false)
        {
            QuestionId = questionId;
            IsChangeable = isChangeable;
            IsCheckedByDefault = isCheckedByDefault;
        }

        public int QuestionId { get; set; }
        public bool IsChangeable { get; set; }
        public bool IsCheckedByDefault { get; set; }
    }
}
