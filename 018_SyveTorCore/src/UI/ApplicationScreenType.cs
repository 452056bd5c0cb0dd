/*
 * Lists the screens the app distinguishes. These values are reported by
 * IFrontend.GetCurrentScreenType, passed to IModule.OnScreenOpened, and given to
 * IMainScreenElement.GetScreenCardType, whose parameter defaults to Default.
 */
namespace SyveTor.Core.UI
{
    public enum ApplicationScreenType
    {
        //не определён или пустой
        Default,
        /// <summary>
        /// Members take implicit values in declaration order, so Default is 0, LoadingScreen is 1
        /// and MainScreen is 4. Inserting a member anywhere shifts every later value, which changes
        /// anything stored or compared by number.
        /// </summary>
        LoadingScreen,
        InfoScreen,
        PersonalInfoScreen, //ввод инфы о пользователе
        MainScreen, //внутренний экран приложения со списком карточек и картой ресторанов
        DebugScreen,
        SumInputScreen,
        BonusCardValidationScreen,
        DiscountCardValidationScreen,
        PayWithPointsCardScreen, //скрин при оплате баллами
        PayWithPointsCardValidationScreen, //скрин с валидационным qr-кодом при оплате баллами
        PresentScreen, //скрин при получении подарка
        CheckoutScreen,
        PresentValidationScreen,
        OfferScreen,
        FollowGroupBelmemexScreen,
        FollowTripadvisorScreen,
        MakeCallCardScreen,
        OpenUrlCardScreen,
        PosOnMapCardScreen,
        DeliveryOrMenuScreen,
        DeliveryCategoryScreen,
        DeliveryMenuItemScreen,
        DeliveryFormScreen,
        DeliveryCartScreen,
        SlideshowScreen,
        FormCardScreen,
        SendSmsMessageScreen,
        SectionScreen,
        SettingsScreen,
        NotificationSettings,
        TechsupportScreen,
        InviteFriendScreen,
        GiftCertificateImagesScreen,
        GiftCertificateItemScreen,
        GiftCertificateFormScreen,
        BankCardsListScreen,
        BillingsListScreen,
        BillScreen,
        ExternalRegistrationStartScreen,
        ExternalRegistrationFormScreen,
        SmsAuthorizationScreen,
        BankCardInputInfomationScreen,
        PaymentStartScreen,
        PaymentStatusScreen,
        SocialLoginScreen,
        MulticodeCartScreen,
        FeedbackMainPage,
        DOCategoryScreen,
        DOMenuScreen,
        DOPositionScreen,
        DOCartScreen,
        DOStatusScreen,
        DOOrderScreen,
        DoCheckoutScreen,
        DoDeliveryMapScreen,
        DoPickupMapScreen,
        FormScreen,
        SelectCityScreen,
        SignViaEmailScreen,
        SignViaPhoneScreen,
        EulaScreen,
        SurveyScreen,
        EulaWasUpdatedScreen,
        SearchDeliveryScreen,
        HomeScreen,
        AuthorizationScreen,
        BonusCardScreen,
        CitiesScreen,
        LanguagesScreen,
        PromoCodeScreen,
        Eula,
        Menu,
        MenuCategory,
        Feedback,
        MainAndDetailScreen,
        /// <summary>
        /// MOBILE and NONE are ordinary members despite their naming; NONE is not the zero value,
        /// because Default is.
        /// </summary>
        MOBILE,
        NONE,
        /// <summary>
        /// Being last, SplashScreen gets the highest value, 78, of the 79 members.
        /// </summary>
        SplashScreen
    }
}
