/*
 * A dialog fragment that shows the points value and optional text of a PointsMessage, looked up by
 * id in MessagesModule. It animates its panel in, and a tap plays an exit animation, runs the
 * message's positive action and dismisses the dialog. Errors in OnCreate and OnCreateView are
 * logged and the dialog is cancelled. ShowFragment adds the fragment to the current BaseActivity,
 * and cancelling the dialog also runs the positive action.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Messages;
using SyveTor.Messages.Model.ServerMessages;
using SyveTor.Core.Utils;
using TorriDor.Droid.Screens;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Base.Utils;

namespace TorriDor.Droid.Fragments
{
	public class SuperPointsDialogFragment : SafeDialogFragment, IMessage
	{
	    private int _pointsValue;
	    private String _pointsText;
        private PointsMessage _message;

	    public static SuperPointsDialogFragment NewInstance(long messageId)
		{
            SuperPointsDialogFragment fragment = new SuperPointsDialogFragment();
			Bundle args = new Bundle();
	        // Only the id goes into the arguments bundle; OnCreate uses it to fetch the message
	        // again.
	        args.PutLong("MESSAGE_ID", messageId);
            fragment.Arguments = args;
			return fragment;
		}

	    public override void OnCreate(Bundle savedInstanceState)
	    {
	        try
	        {
	            base.OnCreate(savedInstanceState);
	            // This is a hard cast. A message of another type throws into the catch, leaving
	            // _message null and the points at 0.
	            _message = (PointsMessage) MessagesModule.Instance.GetMessageById(Arguments.GetLong("MESSAGE_ID"));
	            _pointsValue = _message.Points;
                _pointsText = _message.Text;
	            SetStyle((int) Android.App.DialogFragmentStyle.NoTitle, Android.Resource.Style.ThemeBlackNoTitleBar);
	        }
	        catch (Exception ex)
	        {
	            LpLogger.LOG_W("Super error in OnCreate of " + nameof(SuperPointsDialogFragment)+ " ", ex);

	            // The dialog may not exist yet this early, so Cancel runs only when it is
	            // non-null.
	            if (Dialog != null)
	            {
	                Dialog.Cancel();
	            }
	        }
	    }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
		    try
		    {
		        var view = inflater.Inflate(Resource.Layout.SuperPointsDialog, null);
		        var pointsValueTextView = view.FindViewById<TextView>(Resource.Id.textSuperPoints);
		        // For example, 50 points shows "+50 " with a trailing space.
		        pointsValueTextView.Text = "+" + _pointsValue + " ";

		        var pointsTextView = view.FindViewById<TextView>(Resource.Id.textPointsComment);

		        if (!string.IsNullOrEmpty(_pointsText))
		        {
		            pointsTextView.Text = _pointsText;
		            pointsTextView.Visibility = ViewStates.Visible;

		        }
		        else
		        {
		            // Invisible rather than Gone, so the text keeps its space in the layout.
		            pointsTextView.Visibility = ViewStates.Invisible;
		        }

		        var panel = view.FindViewById<ViewGroup>(Resource.Id.dialogPointsAddedPanel);

		        var exitAnimation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.ScaleFadeOut);
		        // The positive action and Dismiss run only after the exit animation ends. A null
		        // _message is only logged.
		        exitAnimation.AnimationEnd += (sender, args) =>
		        {
		            if (_message != null)
		            {
		                _message.OnPositiveAction();
		            }
		            else
		            {
		                LpLogger.LOG_E("Cant find message with id " + Arguments.GetLong("MESSAGE_ID"));
		            }
		            Dismiss();
		        };

		        panel.Click += (sender, args) => { panel.StartAnimation(exitAnimation); };

		        Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

		        var enterAnimation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.ScaleFadeIn);
		        panel.StartAnimation(enterAnimation);

		        return view;
		    }
		    catch (Exception ex)
		    {
		        LpLogger.LOG_E("Super error in OnCreateView of " + nameof(SuperPointsDialogFragment)+ " ", ex);

                Dialog.Cancel();
                return null;
            }
		}

		/// <summary>
		/// CommitAllowingStateLoss lets the add go through even after the activity has saved its
		/// state. If the transaction throws, the shared IsMessageShowing flag is reset to false.
		/// </summary>
		public override void ShowFragment()
		{
		    var currentContext = LpApplication.ScreenController.Context as BaseActivity;
            if (currentContext != null)
			{
			    try
			    {
                    var transaction = currentContext.SupportFragmentManager.BeginTransaction();
			        transaction.SetCustomAnimations(Resource.Animation.abc_slide_out_top, Resource.Animation.abc_slide_in_top);
			        transaction.Add(this, Class.Name);
			        transaction.CommitAllowingStateLoss();
			    }
			    catch (Exception ex)
			    {
			        LpLogger.LOG_E("Cant show " + Class.SimpleName, ex);
			        Engine.Instance.MessageCenter.IsMessageShowing = false;
			    }
			}
			else
			{
                LpLogger.LOG_E("Cant show " + Class.SimpleName + " LpFrontend.Context == null");
			}
		}

        public override void OnCancel(IDialogInterface dialog)
        {
            // Cancelling the dialog, for example with the back key, also counts as the positive
            // action. The null-conditional call skips it when the lookup failed.
            _message?.OnPositiveAction();
            base.OnCancel(dialog);
        }

        /// <summary>
        /// Show and ReadyToBeShown are the IMessage entry points; they delegate to the base
        /// fragment's methods.
        /// </summary>
        public void Show()
		{
			ShowFragment();
		}

	    public bool ReadyToBeShown()
	    {
	        return IsReadyToBeShown();
	    }
	}
}
