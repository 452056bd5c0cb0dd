/*
 * Flag set naming the sides where corner rounding is suppressed; values combine bitwise.
 */
using System;

namespace TorriDor.Droid.Customviews
{
	[Flags]
	public enum PreventRoundCornersSide
	{
		None = 0,
		Bottom = 1,
		Right = 2
	}
}
