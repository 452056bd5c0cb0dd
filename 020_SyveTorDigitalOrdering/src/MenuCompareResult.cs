/*
 * Outcomes of a menu comparison: good, a missing position, or an empty cart.
 */
namespace SyveTor.DigitalOrdering
{
	public enum MenuCompareResult
	{
		Good,
		PositionMissing,
		CartEmpty
	}
}
