using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Customviews;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    /// <summary>
    /// A screen listing the guest's methods (cards, certificates) through a chooser, with a row to
    /// add one; with none saved it shows a picture and two texts instead of the list.
    /// </summary>
    public abstract class AbstactMethodsActivity<T> : BaseActivity where T : class
    {
        private AbstactListChooser<T> _chooser;

        protected abstract AbstactListChooser<T> InitChooser();

        protected abstract string ActivityTitle { get; }

        protected abstract IList<T> MethodsList { get; }

        protected abstract int EmptyImageResource { get; }

        protected abstract string EmptyTitleText { get; }

        protected abstract string EmptyDescriptionText { get; }

        /// <summary>
        /// The add row's tap; the screens that let the guest add a method open their add screen.
        /// </summary>
        protected virtual void OnClickAddNewMethod()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_methods);
            FindViewById<TextView>(Resource.Id.title_text).Text = ActivityTitle;
            FindViewById<ImageView>(Resource.Id.empty_image).SetImageResource(EmptyImageResource);
            FindViewById<TextView>(Resource.Id.empty_title).Text = EmptyTitleText;
            FindViewById<TextView>(Resource.Id.empty_description).Text = EmptyDescriptionText;
            _chooser = InitChooser();
            _chooser.InflateAddNewCard(FindViewById<ViewGroup>(Resource.Id.list_container));
            _chooser.ClickAddNewCard += OnClickAddNewMethod;
        }

        protected override void OnResume()
        {
            base.OnResume();
            UpdateMethods();
        }

        /// <summary>
        /// Shows the methods as they are now, or the empty state when there are none.
        /// </summary>
        public void UpdateMethods()
        {
            var methods = MethodsList;
            _chooser.SetupRadioButtons(FindViewById<CustomRadioGroup>(Resource.Id.radio_group), methods);
            var empty = methods.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            FindViewById(Resource.Id.empty_image).Visibility = empty;
            FindViewById(Resource.Id.empty_title).Visibility = empty;
            FindViewById(Resource.Id.empty_description).Visibility = empty;
        }
    }
}
