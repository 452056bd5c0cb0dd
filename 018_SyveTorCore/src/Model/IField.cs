/*
 * Declares a form or survey field. It exposes the field's identity, priority, semantic meta,
 * display timing and required flag, along with answer handling and protocol strings for sending
 * the answer to the server. Because it is IComparable<IField>, fields can be sorted, and
 * SetFrontendCallBack attaches the IFieldFrontend that receives errors and scroll requests.
 */
using SyveTor.Core.Model.Forms.Fields;
using System;
using System.Collections.Generic;

namespace SyveTor.Core.Model
{
    public interface IField : IComparable<IField>
    {
        int Id { get; }
        int Priority { get; }
        Meta Meta { get; }
        WhenShow WhenShow { get; }
        bool Required { get; }

        bool IsBio();

        List<Answer> Answers { get; }
        bool HasAnswer();
        /// <summary>
        /// Copies the answer from another IField rather than taking a raw value.
        /// </summary>
        void SetEnteredAnswer(IField field);
        void ResetAnswerToDefault();
        string GetAnswerToSendToServer();

        int LinkedQuestionId { get; set; }

        string GetOldProtocolFormType();
        string GetProtocolFormType();
        string GetProtocolFormSubtype();
        string GetAnswerValueFormattedString();
        bool EqualsWithoutAnswer(IField questionField);

        void ScrollTo();

        void SetFrontendCallBack(IFieldFrontend fieldFrontend);
    }
}
