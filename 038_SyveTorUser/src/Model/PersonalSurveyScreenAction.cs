/*
 * Survey screen action for the personal survey: header and button text live in the BundleAction's
 * string slots, the fields come from the user module, and pressing next hands the answers to the
 * module's controller together with the first-start flag.
 */
using System.Collections.Generic;
using SyveTor.Core.Utils;
using SyveTor.Surveys.Model;

namespace SyveTor.User.Model
{
    public class PersonalSurveyScreenAction : ShowSurveyScreenAction
    {
        public PersonalSurveyScreenAction(){}

        public PersonalSurveyScreenAction(BundleAction bundleAction) : base(bundleAction)
        {
        }

        /// <summary>
        /// Write-only; the flag is stored in the bundle's Bool1 slot.
        /// </summary>
        public bool IsPersonalSurveyInfo
        {
            set { BundleAction.Bool1 = value; }
        }


        public bool FirstStart
        {
            // FirstStart is the inverse of CanGoBack: setting FirstStart to true makes CanGoBack
            // false, so a first-start survey cannot be backed out of.
            get { return !CanGoBack; }
            set { CanGoBack = !value; }
        }

        public override string Header
        {
            get { return BundleAction.String1; }
            set { BundleAction.String1 = value; }
        }

        public override string ButtonText
        {
            get { return BundleAction.String2; }
            set { BundleAction.String2 = value; }
        }

        public override List<IField> Fields
        {
            // Asked from the module on every read, not cached in this action.
            get { return UserModule.Instance.GetPersonalSurveyFields(); }
        }

        public override void OnClickNextButton(List<IField> fields)
        {
            UserModule.Instance.Controller.SavePersonalSurvey(fields, FirstStart);
        }
    }
}
