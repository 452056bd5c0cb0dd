using System.Linq;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// A survey answered from its card on the main screen, through the survey screen's field views.
    /// </summary>
    [Collection("Engine")]
    public class SurveysAppTests
    {
        [Fact]
        public void SurveyCardOpensTheSurveyWhichRefusesAnEmptyRequiredFieldThenSendsTheAnswers()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Rate your visit");
                app.WaitForView(v => v is TextView t && t.Text == "Tell us about your visit");
                Assert.Contains("How was the food?", app.Texts());

                app.Click("survey_submit");
                var name = (EditText) app.WaitForView(v => v is EditText e && e.Error != null);
                Assert.Equal("Please enter your name", name.Error);
                Assert.False(AppHarness.Server.Store.FilledForms.ContainsKey(Engine.Instance.Credentials.PublicId));

                app.Type("field_input", "Anna");
                app.Click("Great");
                app.Click("survey_submit");
                app.WaitForView(v => v is TextView t && t.Text == "Thank you for your answers!");
                var filled = AppHarness.Server.Store.FilledForms[Engine.Instance.Credentials.PublicId].Single();
                Assert.Equal(7, filled.FormId);
                Assert.Equal("Anna", filled.Answers[2]);
                Assert.Equal("1", filled.Answers[3]);

                // OK on the result goes back to the main screen, which the sync after the survey
                // brings again.
                app.Click(v => v is Button b && b.Text == "OK");
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
            }
        }
    }
}
