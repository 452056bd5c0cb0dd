/*
 * Turns the get-form XML reply into a Survey. Parse reads the form's id, version and processing
 * text, then builds one field per field element through ParseField. ParseField maps the type and
 * subtype pair to a field class and passes each one the attributes it takes. ParseMeta and
 * ParseWhenShow turn attribute text into enums, falling back to NotDefined and Default. Ident and
 * LinkedQuestionId are set in Parse after the field is built, since ParseField does not pass them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys.Tasks
{
    /// <summary>
    /// The "get-form" reply: a form element with its fields, each named by the protocol type and
    /// subtype that the field classes write.
    /// </summary>
    public class GetSurveyResponse : BaseLpXmlResponse
    {
        /// <summary>
        /// Null until Parse has run.
        /// </summary>
        public Survey Form { get; private set; }

        public override void Parse(XElement rootElement)
        {
            var formElement = rootElement.GetElement("form");
            // Convert throws on id or version text that is not a number, ending the whole parse;
            // null text gives 0.
            Form = new Survey
            {
                Id = Convert.ToInt32(formElement.GetAttributeValue("id")),
                Version = Convert.ToInt64(formElement.GetAttributeValue("version")),
                FormProcessingText = formElement.GetCData("processing-text"),
            };

            foreach (var fieldElement in formElement.GetElementsList("fields", "field"))
            {
                // A field of an unknown kind is logged and left out; the rest of the form stays.
                var field = ParseField(fieldElement);
                if (field == null)
                {
                    LpLogger.LOG_W($"Unknown form field: {fieldElement.GetAttributeValue("type")}/{fieldElement.GetAttributeValue("subtype")}");
                    continue;
                }

                field.Ident = fieldElement.GetAttributeValue("ident");
                // A missing or non-numeric linked-question-id leaves the field at -1, not linked.
                if (int.TryParse(fieldElement.GetAttributeValue("linked-question-id"), out var linkedQuestionId))
                {
                    field.LinkedQuestionId = linkedQuestionId;
                }
                // Fields are kept in document order; Survey.GetSortedFields orders them by
                // priority later.
                Form.Fields.Add(field);
            }
        }

        private static IField ParseField(XElement element)
        {
            var id = Convert.ToInt32(element.GetAttributeValue("id"));
            var priority = Convert.ToInt32(element.GetAttributeValue("priority"));
            // Only the exact text "true" makes a field required: "True" or "1" do not.
            var required = element.GetAttributeValue("required") == "true";
            var title = element.GetCData("title");
            var placeholder = element.GetCData("placeholder") ?? "";
            var meta = ParseMeta(element.GetAttributeValue("meta"));
            var whenShow = ParseWhenShow(element.GetAttributeValue("when-show"));
            var minValue = element.GetAttributeValue("min-value") ?? "";
            var maxValue = element.GetAttributeValue("max-value") ?? "";
            var defaultValue = element.GetAttributeValue("default-value") ?? "";
            // Each answer element's text becomes the choice's value. The list is built for every
            // field, but only radio and dropdown fields receive it.
            var answers = element.GetElementsList("answers", "answer")
                .Select(a => new Answer(Convert.ToInt32(a.GetAttributeValue("id")), Convert.ToInt32(a.GetAttributeValue("priority")), a.Value))
                .ToList();
            // A default-value that is not an integer, such as "" or "abc", leaves defaultId at 0.
            // The select and stepper fields take this number; text fields take the raw string.
            int.TryParse(defaultValue, out var defaultId);

            // A missing or empty subtype leaves only the type and the slash, so a date element
            // with no subtype matches "date/".
            switch (element.GetAttributeValue("type") + "/" + element.GetAttributeValue("subtype"))
            {
                case "text/plain":
                    return new TextBoxField(TextBoxType.OneLine, id, priority, required, title, meta, placeholder, whenShow, minValue, maxValue, defaultValue);
                case "text/multiline":
                    return new TextBoxField(TextBoxType.Multiline, id, priority, required, title, meta, placeholder, whenShow, minValue, maxValue, defaultValue);
                case "text/password":
                    // Password and camel-case fields get no bounds or default value.
                    return new TextBoxField(TextBoxType.Password, id, priority, required, title, meta, placeholder, whenShow);
                case "text/camel-case":
                    return new TextBoxField(TextBoxType.CamelCase, id, priority, required, title, meta, placeholder, whenShow);
                case "text/phone":
                    return new PhoneField(id, priority, required, title, meta, placeholder, whenShow);
                case "text/email":
                    return new EmailField(id, priority, required, title, meta, placeholder, whenShow);
                // Example: min-value "2" with no max-value gives a stepper from 2 to int.MaxValue.
                case "number/spinner":
                    // Without bounds the stepper counts from 0 upwards.
                    return new PlusMinusField(id, priority, required, title, defaultId,
                        int.TryParse(minValue, out var min) ? min : 0, int.TryParse(maxValue, out var max) ? max : int.MaxValue);
                case "number/plain":
                    return new TextBoxField(TextBoxType.Number, id, priority, required, title, meta, placeholder, whenShow, minValue, maxValue, defaultValue);
                case "select/radio":
                    return new RadioField(id, priority, required, title, answers, whenShow, defaultId);
                case "select/dropdown":
                    return new SpinnerField(id, priority, required, title, answers, whenShow, defaultId);
                case "select/toggle":
                    // The toggle takes no answer list, default, meta or placeholder.
                    return new SpinnerTrueFalseField(id, priority, required, title, whenShow);
                case "time/":
                    return new TimeField(id, priority, required, title, meta, placeholder, whenShow, minValue, maxValue, defaultValue);
                case "date/":
                    // Only the exact text "true" limits the date to the future.
                    return new DateField(element.GetAttributeValue("only-future") == "true", id, priority, required, title, meta, placeholder, whenShow);
                case "text-block/header":
                    // Text blocks show only their title text; they get no required flag, meta or
                    // display condition.
                    return new TextOnlyField(TextOnlyField.TextBlockType.Header, id, priority, title);
                case "text-block/paragraph":
                    return new TextOnlyField(TextOnlyField.TextBlockType.Paragraph, id, priority, title);
                case "text-block/simple-html":
                    return new TextOnlyField(TextOnlyField.TextBlockType.Html, id, priority, title);
                default:
                    // Null makes Parse log the type and subtype and skip the element.
                    return null;
            }
        }

        private static Meta ParseMeta(string meta)
        {
            switch (meta)
            {
                // Matching is exact and case-sensitive: "Email" gives NotDefined, so IsBio does
                // not count that field as personal data.
                case "name": return Meta.Name;
                case "surname": return Meta.Surname;
                case "birthday": return Meta.Birthday;
                case "phone": return Meta.Phone;
                case "email": return Meta.Email;
                case "zip": return Meta.Zip;
                default: return Meta.NotDefined;
            }
        }

        private static WhenShow ParseWhenShow(string whenShow)
        {
            switch (whenShow)
            {
                // Any other or missing value gives Default.
                case "first-launch": return WhenShow.FirstLaunch;
                case "second-launch": return WhenShow.SecondLaunch;
                case "after-validation": return WhenShow.AfterValidation;
                default: return WhenShow.Default;
            }
        }
    }
}
