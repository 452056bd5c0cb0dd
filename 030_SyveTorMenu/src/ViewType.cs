namespace SyveTor.Menu
{
    /// <summary>
    /// Menu layout; sync always sets CardView.
    /// </summary>
    public enum ViewType
    {
        CardView,
        ListView
    }
}
