/*
 * Survey field view contract covering its parent layout, answers, errors, scrolling and backing
 * field.
 */
using SyveTor.Core.Model;

namespace TorriDor.Droid.Screens.Survey.Views
{
	public interface IFieldView
	{
		LpFieldsLayout FieldsParent { get; set; }

		void SetAnswer(bool withoutError = false);

		void SetError(string error);

		void ScrollTo();

		IField GetField();
	}
}
