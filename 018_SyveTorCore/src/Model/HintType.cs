/*
 * Identifies hints for the main, present and sum screens; Default is declared last, so the zero
 * value is MainScreenBonusCard.
 */
namespace SyveTor.Core.Model
{
    public enum HintType
    {
        MainScreenBonusCard,
        MainScreenFirstPresent,
        PresentScreenPoints,
        PresentScreenHowToGetPresent,
        SumScreenHowToUseBonusCard,
        MainScreenDoNotForgetBonusCard,
        Default
    }
}
