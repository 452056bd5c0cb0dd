using System;
using System.Security.Principal;

namespace SyveTor.Core.UI
{
  /// <summary>
  /// Simple inherited view for LP UI.
  /// </summary>
  [Serializable]
  public abstract class LpView
  {
    object _tag;
    /// <summary>
    /// Tag can be set but never read back through this type.
    /// </summary>
    public object Tag { set => _tag = value; }

    readonly long CreationThreadIdentity = 0;
  }
}
