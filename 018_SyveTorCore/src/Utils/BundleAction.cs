using System;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// A screen action's values in generic slots, so that any action can travel in one bundle
    /// between screens; each action class names the slots it uses.
    /// </summary>
    [Serializable]
    public class BundleAction
    {
        public int Int1 { get; set; }
        public int Int2 { get; set; }
        public bool Bool1 { get; set; }
        public bool Bool2 { get; set; }
        public string String1 { get; set; }
        public string String2 { get; set; }
        public string String3 { get; set; }
    }
}
