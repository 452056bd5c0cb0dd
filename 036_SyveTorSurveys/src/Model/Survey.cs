using System;
using System.Collections.Generic;

namespace SyveTor.Surveys.Model
{
    /// <summary>
    /// A form from the server (a survey, or an ordering process's form), with the answers entered
    /// in its fields.
    /// </summary>
    [Serializable]
    public class Survey
    {
        public int Id { get; set; }
        public long Version { get; set; }
        public List<IField> Fields { get; set; } = new List<IField>();

        /// <summary>
        /// Shown while the answers are being sent.
        /// </summary>
        public string FormProcessingText { get; set; }

        /// <summary>
        /// The server's answer to the last submission, and the id it gave the filled form.
        /// </summary>
        public string ResultText { get; set; }
        public string CurrentFilledFormId { get; set; }

        /// <summary>
        /// A new list by descending priority; the fields themselves are shared.
        /// </summary>
        public List<IField> GetSortedFields()
        {
            var fields = new List<IField>(Fields);
            fields.Sort();
            return fields;
        }
    }
}
