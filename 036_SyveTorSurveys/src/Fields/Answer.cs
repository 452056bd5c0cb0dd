using System;
using System.Collections.Generic;

namespace SyveTor.Surveys.Fields
{
    /// <summary>
    /// One choice of a select field. Choices sort by descending priority.
    /// </summary>
    [Serializable]
    public class Answer
    {
        /// <summary>
        /// None marks an ordinary choice; the others mark the entries of a yes/no list.
        /// </summary>
        public enum TrueFalse
        {
            None,
            NoSelect,
            Yes,
            No
        }

        public int Id { get; }
        public int Priority { get; }
        public string Value { get; }
        public TrueFalse YesNoValue { get; private set; }

        public Answer(int id, int priority, string value)
        {
            Id = id;
            Priority = priority;
            Value = value;
        }

        public static Answer LikeAsYesNo(TrueFalse yesNoValue, int priority, string value)
        {
            return new Answer(0, priority, value) { YesNoValue = yesNoValue };
        }

        public static IComparer<Answer> PriorityComparator { get; } =
            Comparer<Answer>.Create((a, b) => b.Priority.CompareTo(a.Priority));
    }
}
