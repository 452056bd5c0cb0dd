using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SyveTor.Core.Logger;
using SyveTor.Surveys.Model;

namespace SyveTor.User
{
    /// <summary>
    /// Extension helpers on UserModule for comparing, writing and mapping personal survey answers.
    /// </summary>
    public static class UserModuleExtentions
    {
        /// <summary>
        /// Gets is changes on question.
        /// There are only 2 cases:
        /// 1: New question asked and client have answer and app should ask to send that to server
        /// 2: New question asked but client has no answer and server has. No questions should be asked in that case
        /// </summary>
        public static QuestionChangesTypes WereChangesInEnteredAnswers(this UserModule module, List<IField> serverFields)
        {
            try
            {
                if (module.Model.Fields == null)
                {
                    return QuestionChangesTypes.None;
                }

                // Only the first field that decides the result counts; the loop returns on it and
                // later fields are never checked.
                foreach (IField modelField in module.Model.Fields)
                {
                    IField foundField = serverFields.FirstOrDefault(arg => arg.Id == modelField.Id);
                    // A question the server lacks and the client left empty is skipped, and the
                    // check goes on with later fields.
                    if (foundField == null && !modelField.HasAnswer())
                    {
                        continue;
                    }

                    if (foundField == null)
                    {
                        LpLogger.LOG_I("no answer from server on this question but client has: " + modelField.GetAnswerToSendToServer());
                        return QuestionChangesTypes.Client;
                    }

                    if (modelField.HasAnswer() == false && foundField.HasAnswer())
                    {
                        LpLogger.LOG_I("new answer from server on this question but client not have it: " + foundField.GetAnswerToSendToServer());
                        return QuestionChangesTypes.Server;
                    }

                    // Answers are compared case-insensitively, so "Yes" and "yes" count as equal.
                    if (modelField.HasAnswer() && foundField.HasAnswer() && (foundField.GetAnswerToSendToServer().ToLower() != modelField.GetAnswerToSendToServer().ToLower()))
                    {
                        LpLogger.LOG_I("compare two answers failed: " + foundField.GetAnswerToSendToServer() + " " + modelField.GetAnswerToSendToServer());
                        // A differing answer reports Server only while local answers are still
                        // unsent; otherwise the difference is ignored.
                        return module.Model.HasUnsentPersonalInfo ? QuestionChangesTypes.Server : QuestionChangesTypes.None;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null serverFields list, is logged and the method falls
                // through to None.
                LpLogger.LOG_W("Strange thing in WereChangesInEnteredAnswers", ex);
            }

            return QuestionChangesTypes.None;
        }

        /// <summary>
        /// Writes one entered-answer element per answered field; fields with blank answers are
        /// skipped so the server never gets empty answers.
        /// </summary>
        internal static void WriteQuestions(this UserModule module, XmlWriter writer)
        {
            try
            {
                List<IField> fields = module.Model.Fields;
                if (fields == null || fields.Count == 0)
                {
                    return;
                }

                foreach (IField field in fields)
                {
                    if (field.HasAnswer() && !string.IsNullOrWhiteSpace(field.GetAnswerToSendToServer()))
                    {
                        writer.WriteStartElement("entered-answer");
                        writer.WriteAttributeString("question-id", field.Id.ToString());
                        writer.WriteAttributeString("type", field.GetOldProtocolFormType());
                        writer.WriteStartElement("answer");
                        // CDATA keeps answer text with markup characters from breaking the XML.
                        writer.WriteCData(field.GetAnswerToSendToServer());
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure mid-loop can leave some elements written and others not.
                LpLogger.LOG_E("Cant write questions and answers", ex);
            }
        }

        /// <summary>
        /// Maps a server field type string to Meta; matching is case-sensitive and unknown or null
        /// types give Meta.NotDefined.
        /// </summary>
        internal static Meta ParseMetaData(this UserModule module, string type)
        {
            switch (type)
            {
                case "name":
                    return Meta.Name;
                case "surname":
                    return Meta.Surname;
                case "birthday":
                    return Meta.Birthday;
                case "phone":
                    return Meta.Phone;
                case "email":
                    return Meta.Email;
                case "zip":
                    return Meta.Zip;
                default:
                    return Meta.NotDefined;
            }
        }
    }
}
