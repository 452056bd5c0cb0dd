namespace TorriDor.Droid.Content
{
    /// <summary>
    /// The content's sizes on this screen for the app's own views; the shadow fixes that cards
    /// needed before Lollipop are none on the Android versions the app runs on.
    /// </summary>
    public class AndroidDimensions : ContentFrontend
    {
        public static AndroidDimensions Instance { get; } = new AndroidDimensions();

        public float GetHorizontalKitkatFix() => 0;

        public float GetVerticalKitkatFix() => 0;
    }
}
