using System.Collections.Generic;
using SyveTor.Core.Utils;

namespace SyveTor.Surveys.Model
{
    /// <summary>
    /// Opens the survey screen for the survey with Id; the version travels as text in String3.
    /// </summary>
    public class ShowSurveyScreenAction : CommonAction
    {
        public ShowSurveyScreenAction()
        {
        }

        public ShowSurveyScreenAction(BundleAction bundleAction) : base(bundleAction)
        {
        }

        public long Version
        {
            get { return long.TryParse(BundleAction.String3, out var version) ? version : 0; }
            set { BundleAction.String3 = value.ToString(); }
        }

        public virtual new string Header
        {
            get { return BundleAction.String1; }
            set { BundleAction.String1 = value; }
        }

        public virtual new string ButtonText
        {
            get { return BundleAction.String2; }
            set { BundleAction.String2 = value; }
        }

        /// <summary>
        /// Looked up by id alone: after a fetch the stored version may differ from the link's.
        /// </summary>
        public Survey Survey => SurveysModule.Instance.GetSurveyFromModel(Id);

        public virtual List<IField> Fields => Survey?.GetSortedFields() ?? new List<IField>();

        public virtual void OnClickNextButton(List<IField> fields)
        {
            SurveysModule.Instance.Controller.OnClickedNextButtonOnSurveyScreen(fields, Survey);
        }
    }
}
