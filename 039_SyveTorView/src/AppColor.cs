/*
 * Holds the application's palette as static read-only System.Drawing colors, each built with
 * Color.FromArgb(alpha, red, green, blue) and set once when the class is first used. No method
 * here reads or changes them; consumers reference the fields by name. Many fields repeat the same
 * component values, so changing one shade means editing every field that repeats it.
 */
using System.Drawing;

namespace SyveTor.View
{
    public static class AppColor
    {
        /// <summary>
        /// PrimaryColor, AccentColor, MessageboxAccentTextColor, AccentCardColor, InfoLabelColor,
        /// MainScreenAllButtonColor and MainScreenSecondaryDelimitersTextColor share identical
        /// components, and the Pressed variants share another set; each is a separate value, not a
        /// reference to another field.
        /// </summary>
        public static readonly Color PrimaryColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);
        public static readonly Color PrimaryTextColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color PrimaryPressedColor = Color.FromArgb(0xFF, 0x00, 0x88, 0x3D);
        public static readonly Color IphoneNavigationBarActionsColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

        public static readonly Color AccentColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);
        public static readonly Color AccentTextColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color AccentPressedColor = Color.FromArgb(0xFF, 0x00, 0x88, 0x3D);

        public static readonly Color MessageboxAccentTextColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);
        /// <summary>
        /// Same color components as MessageboxAccentTextColor, but with alpha 0x43 instead of 0xFF,
        /// so it draws partly transparent over whatever lies beneath.
        /// </summary>
        public static readonly Color MessageboxAccentTextDisabledColor = Color.FromArgb(0x43, 0x06, 0xA1, 0x56);
        public static readonly Color MessageboxAccentTextPressedColor = Color.FromArgb(0xFF, 0x00, 0x88, 0x3D);

        public static readonly Color BackgroundColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        /// <summary>
        /// These text colors use black with reduced alpha rather than gray components, so their
        /// apparent shade depends on the background they are drawn on.
        /// </summary>
        public static readonly Color BackgroundTextColor = Color.FromArgb(0xDE, 0x00, 0x00, 0x00);

        public static readonly Color SecondaryBackgroundColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color DefaultTextColor = Color.FromArgb(0xDD, 0x00, 0x00, 0x00);
        public static readonly Color SecondaryTextColor = Color.FromArgb(0x8A, 0x00, 0x00, 0x00);
        public static readonly Color HintTextColor = Color.FromArgb(0x43, 0x00, 0x00, 0x00);
        public static readonly Color DividerTextColor = Color.FromArgb(0x1F, 0x00, 0x00, 0x00);

        public static readonly Color CardColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color CardTextColor = Color.FromArgb(0xDE, 0x00, 0x00, 0x00);

        public static readonly Color AccentCardColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);
        public static readonly Color AccentCardTextColor = Color.FromArgb(0xDE, 0xFF, 0xFF, 0xFF);

        public static readonly Color PriceLabelColor = Color.FromArgb(0xFF, 0xFB, 0xB4, 0x33);
        public static readonly Color PriceLabelTextColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

        public static readonly Color InfoLabelColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);
        public static readonly Color InfoLabelTextColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

        /// <summary>
        /// Alpha 0 makes this fully transparent, so under normal alpha blending, drawing with it
        /// leaves the underlying pixels unchanged.
        /// </summary>
        public static readonly Color CoinColor = Color.FromArgb(0x00, 0x00, 0x00, 0x00);

        public static readonly Color NavigationDrawerColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color NavigationDrawerTextColor = Color.FromArgb(0xFF, 0x1D, 0x1D, 0x1D);
        public static readonly Color NavigationDrawerAccentColor = Color.FromArgb(0xFF, 0xFB, 0xB4, 0x33);
        /// <summary>
        /// Same components as NavigationDrawerTextColor with alpha 0x77, giving a translucent
        /// version of the drawer text.
        /// </summary>
        public static readonly Color NavigationDrawerCopyrightTextColor = Color.FromArgb(0x77, 0x1D, 0x1D, 0x1D);


        public static readonly Color MainScreenDelimitersColor = Color.FromArgb(0xFF, 0x33, 0x33, 0x33);

        public static readonly Color MainScreenSecondaryDelimitersColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color MainScreenSecondaryDelimitersTextColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);

        public static readonly Color MainScreenAllButtonColor = Color.FromArgb(0xFF, 0x06, 0xA1, 0x56);
        public static readonly Color MainScreenAllButtonTextColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color MainScreenAllButtonPressedColor = Color.FromArgb(0xFF, 0x00, 0x88, 0x3D);
    }
}
