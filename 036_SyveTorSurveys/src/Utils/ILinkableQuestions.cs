/*
 * Module lookup of fields by id plus a field-change notification.
 */
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys.Utils
{
    public interface ILinkableQuestions
    {
        IField GetFieldById(int id);
        void OnFieldChanged(IField field);
    }
}
