/*
 * Common contract for survey fields, covering identity, ordering, answer state, protocol form
 * names and frontend callbacks.
 */
using System;
using System.Collections.Generic;
using SyveTor.Surveys.Fields;

namespace SyveTor.Surveys.Model
{
    
    /// <summary>
    /// IComparable lets field collections be sorted.
    /// </summary>
    public interface IField : IComparable<IField>
    {
        int Id { get; }
        int Priority { get; }

        string Title { get; }

        string Ident { get; set; }
        
        Meta Meta { get; }

        WhenShow WhenShow { get; }
        
        bool Required { get; }
        
        List<Answer> Answers { get; }

        /// <summary>
        /// Zero means no link; TextBoxField reads the linked field's Meta through
        /// ILinkableQuestions when its own is undefined.
        /// </summary>
        int LinkedQuestionId {
            get;
            set;
        }

        bool IsBio();
        bool HasAnswer();
        /// <summary>
        /// Takes the entered answer of another field into this one.
        /// </summary>
        void SetEnteredAnswerForOtherField(IField field);
        void ResetAnswerToDefault();
        void SetInTrueIsDoMultilineField();
        string GetAnswerToSendToServer();
        string GetOldProtocolFormType();
        string GetProtocolFormType();
        string GetProtocolFormSubtype();
        string GetAnswerValueFormattedString();

        /// <summary>
        /// Compares fields while ignoring their entered answers.
        /// </summary>
        bool EqualsWithoutAnswer(IField questionField);
        void ScrollTo();
        void SetFrontendCallBack(IFieldFrontend fieldFrontend);
    }
}
