namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// Interface for MainScreen's adapter's lifecycle
    /// </summary>
    public interface IMainScreenAdapter
    {
        void OnStop();
        void OnStart();
        /// <summary>
        /// The default of -1 is passed when no position is given.
        /// </summary>
        void Update(int position = -1);
    }
}
