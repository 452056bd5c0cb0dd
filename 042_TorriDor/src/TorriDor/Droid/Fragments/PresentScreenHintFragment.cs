/*
 * Shows a full-screen, frameless, translucent hint over a present. It shows two optional texts
 * from the PresentScreen hint, the current points balance, the present's price and a repeating
 * fade animation on the press-to-continue label. NewInstance stores the caller's bundle under one
 * key, and OnCreate reads it back. OnCreateView needs that bundle to hold the present id under
 * HINT_PRESENT_ID. Tapping any of three regions closes the dialog.
 */
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Support.V4.Content;

using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.App;
using Android.Graphics;
using Android.Util;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Graphics.Drawables;
using TorriDor.Droid.Adapters;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Views;
using TorriDor.Droid.Base.Utils;
using Exception = Java.Lang.Exception;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;
using Xamarin.Facebook;
using Android.Telecom;
using SyveTor.Core;
using SyveTor.Loyalty.Model;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using TorriDor.Droid.Utils.Androidextensions;
using static Android.Views.View;



namespace TorriDor.Droid.Fragments
{
	public class PresentScreenHintFragment : SafeDialogFragment
	{
	    /// <summary>
	    /// Argument key under which the caller's bundle is nested.
	    /// </summary>
	    const string HintViewBundle = "FIRST_VIEW_HINT_Y";
	    private Bundle _hintViewBundle;
	    private Present _present;

        public static PresentScreenHintFragment NewInstance(int type, Bundle bundle = null)
        {
            var fragment = new PresentScreenHintFragment();
            var args = new Bundle();

            // Callers must pass a bundle holding an int HINT_PRESENT_ID, because OnCreateView
            // reads it without a check.
            args.PutBundle(HintViewBundle, bundle);
            fragment.Arguments = args;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _hintViewBundle = Arguments.GetBundle(HintViewBundle);
            // No frame plus a translucent no-title theme lets the layout cover the screen without
            // dialog chrome.
            SetStyle(StyleNoFrame, Android.Resource.Style.ThemeTranslucentNoTitleBar);
        }

	    public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	    {
	        var view = inflater.Inflate(Resource.Layout.dialog_hint_present, null);
	        var presentScreenHint = Hint.GetHintByType(HintType.PresentScreen);
	        var hintLayout1 = view.FindViewById<TextView>(Resource.Id.text1);
	        var hintLayout2 = view.FindViewById<TextView>(Resource.Id.text2);
	        // The card looked up by this id is cast to Present, so the id must belong to a
	        // present.
	        _present = LpBackend.Instance.GetCard(_hintViewBundle.GetInt("HINT_PRESENT_ID")) as Present;
	        view.FindViewById<TextView>(Resource.Id.CountBonusTextView).Text = LpBackend.Instance.Points.ToString();
	        // The show-price flag is discarded, so the price text is set whatever that flag would
	        // say.
	        var textPrice = _present.GetPriceTextToShow(out bool _);
	        view.FindViewById<TextView>(Resource.Id.price).Text = textPrice;

	        if (presentScreenHint.Text1 != null)
	        {
	            hintLayout1.Visibility = ViewStates.Visible;
	            hintLayout1.Text = presentScreenHint.Text1.Value;
	        }
	        else
	        {
	            // Invisible rather than Gone keeps the row's space, so the rest of the layout does
	            // not shift.
	            hintLayout1.Visibility = ViewStates.Invisible;
	        }

	        if (presentScreenHint.Text2 != null)
	        {
	            hintLayout2.Visibility = ViewStates.Visible;
	            hintLayout2.Text = presentScreenHint.Text2.Value;
	        }
	        else
	        {
	            hintLayout2.Visibility = ViewStates.Invisible;
	        }

	        var pressToContinue = view.FindViewById<TextView>(Resource.Id.press_to_close);
	        pressToContinue.Text = I18N.PRESS_TO_CONTINUE;
	        var anim = AnimationUtils.LoadAnimation(Context, Resource.Animation.alpha_in_and_out_infinite);
	        // Clearing first stops any running animation before the endless fade starts.
	        pressToContinue.ClearAnimation();
            pressToContinue.StartAnimation(anim);

	        // Tapping either free area or the bonus image closes the dialog.
	        view.FindViewById(Resource.Id.free_space_1).Click += OnClickOnFreeSpace;
	        view.FindViewById(Resource.Id.free_space_2).Click += OnClickOnFreeSpace;
	        view.FindViewById(Resource.Id.image_bonus_layout).Click += OnClickOnFreeSpace;
	        return view;
	    }

	    private void OnClickOnFreeSpace(object sender, System.EventArgs eventArgs)
	    {
	        Dismiss();
	    }
	}
}
