/*
 * Module frontend that opens the survey screen for a given action.
 */
using SyveTor.Core.Modules;
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys
{
    public interface ISurveysFrontend : IModuleFrontend
    {
        void ShowSurveyScreen(ShowSurveyScreenAction action);
    }

}
