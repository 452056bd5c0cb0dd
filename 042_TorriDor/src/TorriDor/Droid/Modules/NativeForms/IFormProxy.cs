using SyveTor.Surveys.Model;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// A form's field view that holds its answer until it is asked for it.
    /// </summary>
    public interface IFormProxy
    {
        /// <summary>
        /// Puts the answer the view holds into its field and returns the field; null when the view
        /// holds no answer.
        /// </summary>
        IField GetAnswer();

        IField GetField();

        void HightlightWrongAnswer();

        void SetFocusToAnswer();
    }
}
