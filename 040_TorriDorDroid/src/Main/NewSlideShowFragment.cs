using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core.UI;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Main
{
    /// <summary>
    /// The welcome slideshow of a fresh install: the partner's name and a button that marks the
    /// slideshow as seen and lets the app go on.
    /// </summary>
    public class NewSlideShowFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.slideshow_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.SlideshowScreen;

        protected override void SetupView(View view)
        {
            var next = view.FindViewById<Button>(Resource.Id.next_button);
            next.Text = I18N.CONTINUE;
            next.Click += (sender, args) => Task.Run(BackendModule.Instance.Controller.ApplySlideshow);
        }
    }
}
