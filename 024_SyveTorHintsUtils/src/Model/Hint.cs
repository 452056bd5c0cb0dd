using System;
using SyveTor.Core.Model;

namespace SyveTor.Hints.Model
{
    /// <summary>
    /// One hint configured for the partner: where it belongs and the text it shows.
    /// </summary>
    [Serializable]
    public class Hint
    {
        public HintType Type { get; set; }
        public string Header { get; set; }
        public string Text { get; set; }
    }
}
