/*
 * Routes screen changes through RootActivity. StartIntentInRootActivity uses IntentBuilder to pack
 * an ActionActivityType, an optional BundleAction and a can-go-back flag into an intent, then
 * starts RootActivity with ClearTop. DoIntent runs on a delegator built around the receiving
 * activity: it unpacks the same intent and shows the matching fragment in that activity, or acts
 * on fragments already there. The action type travels as its int value, so both sides depend on
 * the enum keeping its order.
 */
using Android.Content;
using Android.OS;

using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils.Actions;

using TorriDor.Droid.Screens;
using TorriDor.Droid.Screens.Authorization;
using TorriDor.Droid.Screens.DigitalOrdering;
using TorriDor.Droid.Screens.MainScreen;
using TorriDor.Droid.Screens.Profile;
using TorriDor.Droid.Screens.Survey;
using TorriDor.Droid.Modules.PaymentProcessing;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Utils.ScreenAction
{
    public class ScreenActionDelegator
    {
        /// <summary>
        /// Activity that hosts every fragment DoIntent shows and that ExitApplication finishes.
        /// </summary>
        private readonly BaseActivity _activity;

        /// <summary>
        /// Each member is sent as its position number, so adding or reordering members changes
        /// which screen an intent that was already built will open.
        /// </summary>
        public enum ActionActivityType
        {
            ShowStatusDoScreen,
            ShowSplashScreen,
            ShowSlideShow,
            ShowSelectCity,
            ShowEnterPromocode,
            ShowLoyaltySumInput,
            ShowLoginWithPhoneScreen,
            ShowLoginWithEmailScreen,
            ShowEnterVerificationCodeScreen,
            ShowBioScreen,
            ShowSettingsScreen,
            ShowMainScreen,
            
            ShowSelectLanguage,          
            ShowDoHintOnMainScreen,
            ShowNotificationSettingsScreen,
            ShowUserProfileScreen,
            ShowEulaWasUpdatedScreen,
            ShowSurveyScreen,
            ExitApplication,
            ShowInviteFriendScreen,
            ShowSection,
            ShowEditSum
            
        }

        /// <summary>
        /// Holds only the activity; the static start methods need no instance.
        /// </summary>
        public ScreenActionDelegator(BaseActivity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// This method is main entry point from initializer
        /// It starts RootActivity with ActionActivityType and arguments from initializers
        /// It also sets Intent flag FLAG_ACTIVITY_CLEAR_TOP
        /// </summary>
        /// <param name="context"> Current application context</param>
        /// <param name="actionActivityType"> Operation type which will start after RootActivity open</param>
        public static void StartIntentInRootActivity(Context context, 
                                                     ActionActivityType actionActivityType, 
                                                     BundleAction bundleAction = null,
                                                     bool canGoBack = false)
        {
            // The object initializer sets ActionType, Action and CanGoBack in that order; a null
            // bundleAction leaves the arguments extra unset.
            var builder = new IntentBuilder(new Intent(context, typeof(RootActivity)))
            {
                ActionType = actionActivityType,
                Action = bundleAction,
                CanGoBack = canGoBack
            };

            // ClearTop brings an existing RootActivity in the task to the front and removes the
            // activities above it.
            builder
                .ClearTop()
                .StartActivity(context);
        }

        [System.Obsolete]
        public static void StartIntentInRootActivity(Context context,
            ActionActivityType actionActivityType,
            Bundle arguments)
        {
            // Passes a raw arguments bundle instead of a BundleAction. CanGoBack is never set
            // here, so DoIntent reads it as false.
            var builder = new IntentBuilder(new Intent(context, typeof(RootActivity)))
            {
                ActionType = actionActivityType,
                Arguments = arguments,
            };

            builder.ClearTop().StartActivity(context);
        }
        
        /// <summary>
        /// This method works after starting RootActivity
        /// This method receives value from previous intent
        /// Intent is main block of open one android screen with another
        /// After receiving action from Intent, it show fragment are transmitted in it
        /// </summary>
        public void DoIntent(Intent intent)
        {
            // Reads through IntentBuilder with the same keys the starting side wrote; arguments is
            // null when the intent carries none.
            var intentBuilder = new IntentBuilder(intent);
            var arguments = intentBuilder.Arguments;
            var actionActivityType = intentBuilder.ActionType;

            switch (actionActivityType)
            {
                case ActionActivityType.ShowStatusDoScreen:
                    // This is the only screen case that checks arguments; without them nothing is
                    // shown, but the info log below still runs.
                    if (arguments != null)
                    {
                        // The fragment receives the whole arguments bundle, including any
                        // BundleAction entry stored under the action key.
                        OrderStatusFragment.NewInstance(arguments).ShowInContainerActivity(_activity);                        
                    }

                    break;
                case ActionActivityType.ShowSplashScreen:
                    // The false goes to the same parameter through which other cases pass their
                    // can-go-back value.
                    new SplashScreenFragment().ShowInContainerActivity(_activity, false);
                    break;
                case ActionActivityType.ShowSlideShow:
                    new SlideShowFragment().ShowInContainerActivity(_activity, false);
                    break;
                case ActionActivityType.ShowSelectCity:
                    // Reads its back flag from the arguments bundle rather than from the intent's
                    // CanGoBack extra.
                    var canGoBackSelectCity = arguments.GetBoolean("SELECT_CITY_CAN_GO_BACK");
                    SelectCityFragment.NewInstance(arguments).ShowInContainerActivity(_activity, canGoBackSelectCity);
                    break;
                case ActionActivityType.ShowEnterPromocode:
                    PromoCodeFragment.NewInstance().ShowInContainerActivity(_activity, false);
                    break;
                case ActionActivityType.ShowEditSum:
                    // No arguments are passed to this screen, even when the intent carries some.
                    PaymentSumInputFragment.NewInstance().ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowLoyaltySumInput:
                    LoyaltyCardSumInputFragment.NewInstance(arguments).ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowEnterVerificationCodeScreen:
                    VerificationCodeFragment.NewInstance(arguments).ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowBioScreen:
                    // Uses the intent-level CanGoBack extra, which comes from the canGoBack
                    // parameter of StartIntentInRootActivity.
                    var canGoBackOnlyWhenProfile = intentBuilder.CanGoBack;
                    BioFragment.NewInstance(arguments).ShowInContainerActivity(_activity, canGoBackOnlyWhenProfile);
                    break;
                case ActionActivityType.ShowLoginWithPhoneScreen:
                    new SignViaPhoneFragment().ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowLoginWithEmailScreen:
                    new SignViaEmailFragment().ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowMainScreen:
                    // Shown with false, like the splash, slide show, promo code and EULA screens.
                    MainScreenFragment.NewInstance().ShowInContainerActivity(_activity, false);
                    break;
                case ActionActivityType.ShowSettingsScreen:
                    new SettingsFragment().ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowNotificationSettingsScreen:
                    new NotificationSettingsFragment().ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowSelectLanguage:
                    var canGoBackSelectLanguage = arguments.GetBoolean("SELECT_CITY_CAN_GO_BACK");
                    SelectLanguageFragment.NewInstance(arguments).ShowInContainerActivity(_activity, canGoBackSelectLanguage);
                    break;
                case ActionActivityType.ShowDoHintOnMainScreen:
                    // Creates no fragment; it calls ShowDoHintOnMainScreen on each
                    // MainScreenFragment the activity returns, so nothing happens when none is
                    // present.
                    foreach (var fragment in _activity.Fragments<MainScreenFragment>())
                    {
                        fragment.ShowDoHintOnMainScreen();
                    }
                    break;
                case ActionActivityType.ShowEulaWasUpdatedScreen:
                    EulaWasUpdatedFragment.NewInstance(arguments).ShowInContainerActivity(_activity, false);
                    break;
                case ActionActivityType.ShowSurveyScreen:
                    var canGoBackSurvey = intentBuilder.CanGoBack;
                    SurveyFragment.NewInstance(arguments).ShowInContainerActivity(_activity, canGoBackSurvey);
                    break;
                case ActionActivityType.ShowUserProfileScreen:
                    UserProfileFragment.NewInstance(arguments).ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowInviteFriendScreen:
                    InviteFriendFragment.NewInstance(arguments).ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ShowSection:
                    SectionFragment.NewInstance(arguments).ShowInContainerActivity(_activity);
                    break;
                case ActionActivityType.ExitApplication:
                    // The backend is told the app is closing before the activity is finished.
                    LpBackend.Instance.OnApplicationClosed();
                    _activity.Finish();
                    break;

                // Covers values that have no case, including the -1 from a missing extra; it
                // returns early, so the success log below is skipped.
                default:
                    LpLogger.LOG_W($"ScreenActionDelegator.DoIntent unknown actionType: {actionActivityType}");
                    return;
            }

            // Reached only after a known action type; logs the simple name of the activity's Java
            // class.
            LpLogger.LOG_I($"Show fragment via {_activity.Class.SimpleName} actionType: {actionActivityType}");
        }

    }
}
