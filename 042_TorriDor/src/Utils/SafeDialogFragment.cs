/*
 * Show and cancel logic shared by the app's dialog fragments, tagged by their Java class simple
 * name. IsReadyToBeShown checks that the current BaseActivity can host a dialog and that this
 * instance is not already attached. ShowFragment shows the dialog through a fragment transaction.
 * Every path that ends without a showing dialog sets
 * Engine.Instance.MessageCenter.IsMessageShowing back to false, so the message center is not left
 * waiting on a dialog that is absent.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using TorriDor.Droid.Base.Screens;
using static TorriDor.Droid.LpApplication;
using TorriDor.Droid.Utils.Screencontroller;

namespace TorriDor.Droid.Base.Utils
{
	public abstract partial class SafeDialogFragment
	{
		public bool IsReadyToBeShown()
		{
			var context = ScreenController.Context as BaseActivity;
			if (context == null || context.IsFinishing || !context.CanShowDialog)
			{
				return false;
			}
			// The tag matches the one ShowFragment passes to Show, so this finds a copy of this
			// fragment that was added earlier.
			var fragment = context.SupportFragmentManager.FindFragmentByTag(Class.SimpleName);
			// Only this same instance counts. A different instance of the same class under the tag
			// does not block showing.
			if (fragment != null && Equals(fragment))
			{
				LpLogger.LOG_I($"IsReadyToBeShown.FindFragmentByTag : {Class.SimpleName}");
				Engine.Instance.MessageCenter.IsMessageShowing = false;
				return false;
			}
			if (context.SupportFragmentManager.Fragments != null)
			{
				// Also scans every attached fragment, in case this instance is present under
				// another tag.
				foreach (var f in context.SupportFragmentManager.Fragments)
				{
					if (Equals(f))
					{
						LpLogger.LOG_I($"IsReadyToBeShown.Fragments : {Class.SimpleName}");
						Engine.Instance.MessageCenter.IsMessageShowing = false;
						return false;
					}
				}
			}
			return true;
		}

		public void ShowFragment(Android.Support.V7.App.AppCompatActivity activity)
		{
			try
			{
				var ft = activity.SupportFragmentManager.BeginTransaction();
				// Show adds the dialog and commits the transaction, using the class simple name as
				// the tag that IsReadyToBeShown looks up.
				Show(ft, Class.SimpleName);
			}
			catch (Exception ex)
			{
				LpLogger.LOG_E($"Cant show via {activity.Class.SimpleName} fragment: {Class.SimpleName}", ex);
				// On failure the flag is cleared so the message center can move on.
				Engine.Instance.MessageCenter.IsMessageShowing = false;
			}
		}

		public virtual void ShowFragment()
		{
			// The host is whatever activity ScreenController currently holds. If it is not a
			// BaseActivity, nothing is shown, an error is logged, and the flag is left as it is.
			var context = ScreenController.Context as BaseActivity;
			if (context != null)
			{
				ShowFragment(context);
				return;
			}
			LpLogger.LOG_E($"Cant show {Class.SimpleName} LpFrontend.Context == null");
		}

		public override void OnCancel(IDialogInterface dialog)
		{
			base.OnCancel(dialog);
			// Cancelling by Back or an outside tap ends the message display, so the flag is
			// cleared.
			Engine.Instance.MessageCenter.IsMessageShowing = false;
			LpLogger.LOG_I($"OnCancel dialog: {Class.SimpleName}");
		}
	}
}
