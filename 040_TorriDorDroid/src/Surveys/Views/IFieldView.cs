using SyveTor.Surveys.Model;

namespace TorriDor.Droid.Surveys.Views
{
    ///<summary>
    /// Common interface for working with fields
    ///</summary>
    public interface IFieldView
    {
        /// <summary>
        /// Gets or sets the parent of the field, to be able to perform error checks among others.
        /// </summary>
        LpFieldsLayout FieldsParent { get; set; }

        /// <summary>
        /// Called when the answer is updated (e.g. selected new option). It updates the answer in the answer holder displaying the answer if necessary. Checks the errors if they aren't hidden.
        /// </summary>
        /// <param name="withoutError">Specify <c>true</c> for updating the answer after checking validation with error. Don't use with in other cases.</param>
        void SetAnswer(bool withoutError = false);

        ///<summary>
        /// Display error among fields with the needed text.
        ///</summary>
        ///<param name="error">The error text.</param>
        void SetError(string error);

        /// <summary>
        /// Used when the field with error appears, and this happens directly after <see cref="SetError"/> method. There is no other option to check if a view is 100% displayed on the screen with games.
        /// </summary>
        void ScrollTo();

        ///<summary>
        /// Get provided field used for the view.
        ///</summary>
        IField GetField();
    }
}
