/*
 * Callbacks a form field makes on its UI: show an error, scroll to the field, refresh the survey
 * counter.
 */
namespace SyveTor.Core.Model.Forms.Fields
{
    public interface IFieldFrontend
    {
        void SetFieldError(IField field, string error);

        void ScrollToField(IField field);

        void UpdateSurveyCounter();
    }
}
