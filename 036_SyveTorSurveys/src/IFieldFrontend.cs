/*
 * Callbacks a field uses to show its error, scroll into view and refresh the survey counter.
 */
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys
{
    public interface IFieldFrontend
    {
        void SetFieldError(IField field, string error);
        void ScrollToField(IField field);
        void UpdateSurveyCounter();
    }

}
