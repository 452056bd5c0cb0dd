using System;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// What a server's wipe command asks the app to delete; values combine as flags.
    /// </summary>
    [Flags]
    public enum Wipe
    {
        None = 0,
        Model = 1,
        Images = 2,
        Logs = 4,
        Keychain = 8,
        Cache = 16
    }
}
