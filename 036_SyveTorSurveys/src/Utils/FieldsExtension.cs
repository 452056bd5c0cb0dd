/*
 * Hands the same frontend callback object to every field in a list, so all fields report to one
 * frontend.
 */
using System.Collections.Generic;
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys.Utils
{
    public static class FieldsExtension
    {
        public static void SetFrontendCallBacks(this List<IField> fields, IFieldFrontend fieldFrontend)
        {
            foreach (var field in fields)
            {
                field.SetFrontendCallBack(fieldFrontend);
            }
        }
    }
}
