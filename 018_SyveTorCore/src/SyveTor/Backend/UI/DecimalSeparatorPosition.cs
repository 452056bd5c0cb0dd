namespace SyveTor.Backend.UI
{
	/// <summary>
	/// The numeric values 0 and 1 are part of the enum contract.
	/// </summary>
	public enum DecimalSeparatorPosition
	{
		/// <summary>
		/// Left - additional sign stay on left from main numeric input row
		/// </summary>
		Left = 0,
		/// <summary>
		/// Right - additional sign stay on right from main numeric input row
		/// </summary>
		Right = 1
	}
}
