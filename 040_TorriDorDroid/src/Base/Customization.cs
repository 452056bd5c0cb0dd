namespace TorriDor.Droid
{
    /// <summary>
    /// The partner's colours of the app's shared elements, as colour resources.
    /// </summary>
    public static class Customization
    {
        public static class Global
        {
            public static int BadgeInfoLabels => Resource.Color.circuit_primary;

            public static int BadgePriceLabels => Resource.Color.circuit_primary;
        }
    }
}
