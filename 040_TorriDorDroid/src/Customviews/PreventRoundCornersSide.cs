/*
 * Bit flags that combine, so Bottom | Right equals 3, while None is zero.
 */
using System;

namespace TorriDor.Droid.Customviews
{
    [Flags]
    public enum PreventRoundCornersSide
    {
        None = 0,
        Bottom = 0x1,
        Right = 0x2
    }
}
