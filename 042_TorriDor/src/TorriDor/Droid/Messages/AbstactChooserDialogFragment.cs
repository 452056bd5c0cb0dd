using Android.OS;
using Android.Views;
using Android.Widget;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Customviews;

namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// A dialog to choose one of the guest's methods: its title over a radio group that the
    /// subclass fills.
    /// </summary>
    public abstract class AbstactChooserDialogFragment : SafeDialogFragment
    {
        protected View RootLayout { get; private set; }

        protected abstract string TitleDialog { get; }

        protected abstract void InitList(Android.Content.Context inflaterContext, CustomRadioGroup radioGroup);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootLayout = inflater.Inflate(Resource.Layout.dialog_methods_chooser, container, false);
            RootLayout.FindViewById<TextView>(Resource.Id.dialog_header).Text = TitleDialog;
            InitList(Activity, RootLayout.FindViewById<CustomRadioGroup>(Resource.Id.radio_group));
            return RootLayout;
        }
    }
}
