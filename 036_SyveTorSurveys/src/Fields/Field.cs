/*
 * Holds what every survey field shares, for a field whose entered answer has type T. The
 * constructor fixes the field's identity and display settings; subclasses decide how an answer is
 * checked, formatted and sent to the server. SetAnswer, ResetAnswerToDefault and
 * SetEnteredAnswerForOtherField all store the answer through SetAnswer, so the frontend counter is
 * told on each change. The frontend link is optional: until SetFrontendCallBack is called,
 * SetAnswer and ScrollTo change nothing on screen. CompareTo orders fields by descending priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys.Fields
{
    /// <summary>
    /// Base of the survey fields: T is the type of the entered answer. Fields sort by descending
    /// priority.
    /// </summary>
    [Serializable]
    public abstract class Field<T> : IField
    {
        /// <summary>
        /// Not serialized, so after deserialization this is null until SetFrontendCallBack runs
        /// again; the null-conditional calls below keep working meanwhile.
        /// </summary>
        [NonSerialized]
        private IFieldFrontend _fieldFrontend;

        protected Field(int id, int priority, bool required, string title, Meta meta = Meta.NotDefined,
            WhenShow whenShow = WhenShow.Default)
        {
            Id = id;
            Priority = priority;
            Required = required;
            Title = title;
            Meta = meta;
            WhenShow = whenShow;
        }

        public int Id { get; }
        public int Priority { get; }
        public bool Required { get; }
        public string Title { get; }
        public Meta Meta { get; }
        public WhenShow WhenShow { get; }
        public string Ident { get; set; }
        public string Placeholder { get; protected set; }
        public List<Answer> Answers { get; } = new List<Answer>();

        /// <summary>
        /// -1 when the field is linked to no question.
        /// </summary>
        public int LinkedQuestionId { get; set; } = -1;

        /// <summary>
        /// No method here clears this; only SetInTrueIsDoMultilineField sets it, to true.
        /// </summary>
        public bool IsDoField { get; private set; }

        public T EnteredAnswer { get; protected set; }
        public T DefaultValue { get; protected set; }
        public T MinValue { get; protected set; }
        public T MaxValue { get; protected set; }

        public abstract bool CheckAndApplyAnswer(T answer, out string error);
        public abstract bool HasAnswer();
        public abstract KeyboardTypes GetKeyboardType();
        public abstract string GetAnswerToSendToServer();
        public abstract string GetOldProtocolFormType();
        public abstract string GetProtocolFormType();
        public abstract string GetProtocolFormSubtype();
        public abstract string GetAnswerValueFormattedString();

        /// <summary>
        /// For a reference type T this is null, for int it is 0; ResetAnswerToDefault stores
        /// whatever this returns.
        /// </summary>
        public virtual T GetDefaultAnswer()
        {
            return default(T);
        }

        /// <summary>
        /// Stores the answer without checking it.
        /// </summary>
        public void SetAnswer(T answer)
        {
            EnteredAnswer = answer;
            // Runs on every store, resets and copies included, so the survey counter follows each
            // change.
            _fieldFrontend?.UpdateSurveyCounter();
        }

        /// <summary>
        /// Personal data: every field with a meta.
        /// </summary>
        public bool IsBio()
        {
            // UserModule counts a field as personal data by this test when checking required
            // questions.
            return Meta != Meta.NotDefined;
        }

        public void SetEnteredAnswerForOtherField(IField field)
        {
            // Copies only between fields with the same answer type T, of any subclass; a field
            // with another T, or one that is not a Field<T>, is ignored.
            if (field is Field<T> other)
            {
                SetAnswer(other.EnteredAnswer);
            }
        }

        public void ResetAnswerToDefault()
        {
            SetAnswer(GetDefaultAnswer());
        }

        public void SetInTrueIsDoMultilineField()
        {
            IsDoField = true;
        }

        public bool EqualsWithoutAnswer(IField questionField)
        {
            // Compares the field's definition, never its answer: two radio fields that differ only
            // in EnteredAnswer are equal. Ident, Placeholder, LinkedQuestionId, defaults, bounds
            // and answer priorities are not compared; choices must match by id and value in the
            // same order.
            return questionField is Field<T> other
                   && other.GetType() == GetType()
                   && other.Id == Id
                   && other.Priority == Priority
                   && other.Required == Required
                   && other.Title == Title
                   && other.Meta == Meta
                   && other.WhenShow == WhenShow
                   && other.Answers.Select(a => (a.Id, a.Value)).SequenceEqual(Answers.Select(a => (a.Id, a.Value)));
        }

        public void ScrollTo()
        {
            _fieldFrontend?.ScrollToField(this);
        }

        public void SetFrontendCallBack(IFieldFrontend fieldFrontend)
        {
            _fieldFrontend = fieldFrontend;
        }

        public int CompareTo(IField other)
        {
            // The comparison is reversed for descending order: this priority 5 and other priority
            // 2 give 2.CompareTo(5) = -1, so this field sorts first. A null other also gives -1.
            return other == null ? -1 : other.Priority.CompareTo(Priority);
        }

        public override string ToString()
        {
            return $"{GetType().Name} {Id}";
        }
    }
}
