/*
 * Shows a portrait web-view screen that hosts a WebViewDialogFragment as an embedded fragment and
 * hands it the launching intent's extras as its arguments. The fragment is added only on first
 * creation, because after recreation the fragment manager restores it.
 */
namespace com.syvetor.partner.syrebex.Screens
{
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Android.Widget;
    using Java.Lang;
    using SyveTor.Core.UI;
    using TorriDor.Droid.Fragments;
    using TorriDor.Droid;
    using TorriDor.Droid.Base.Screens;
    using TorriDor.Droid.Screens;

    [Activity(Theme = "@style/WebViewTheme",
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait,
        ParentActivity = typeof(RootActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "TorriDor.Droid.Screens.RootActivity")]
    public class WebViewActivity : BaseActivity
    {
        public override ApplicationScreenType ScreenType
        {
            get { return ApplicationScreenType.OpenUrlCardScreen; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.act_empty_frame);
            FrameLayout frameLayout = FindViewById<FrameLayout>(Resource.Id.fragment_container);
            Bundle extras = Intent.Extras;
            // Nothing is added when the layout lacks the container or the intent has no extras. A
            // non-null saved state means the fragment survived recreation, so adding it again
            // would create a duplicate.
            if (frameLayout != null && extras != null && savedInstanceState == null)
            {
                // Setting ShowsDialog to false makes the dialog fragment draw inside the container
                // instead of as a floating dialog.
                var webView = new WebViewDialogFragment
                {
                    ShowsDialog = false,
                    Arguments = extras
                };

                SupportFragmentManager.BeginTransaction().Add(Resource.Id.fragment_container, webView).Commit();
            }
        }
    }
}
