using System;

namespace SyveTor.MakeCall.Model
{
    /// <summary>
    /// Кнопка с телефоном.
    /// </summary>
    [Serializable]
    public class CallButton : IComparable<CallButton>
    {
        /// <summary>
        /// Приоритет.
        /// </summary>
        public readonly int Priority;

        /// <summary>
        /// Текст.
        /// </summary>
        public readonly string PreviewText;

        /// <summary>
        /// Телефон.
        /// </summary>
        public readonly string Phone;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public CallButton(int priority, string previewText, string phone)
        {
            this.Priority = priority;
            this.PreviewText = previewText;
            this.Phone = phone;
        }

        /// <inheritdoc />
        public int CompareTo(CallButton other)
        {
            // Negating the comparison sorts higher priority first, so priorities 5, 1 and 3 end up
            // as 5, 3, 1. List.Sort is unstable, so equal priorities keep no fixed order.
            return -this.Priority.CompareTo(other.Priority);
        }
    }
}
