namespace SyveTor.Backend.UI
{	
	/// <summary>
	/// Enumeration for different keys
	/// </summary>
	public enum Key {

		/// <summary>
		/// The digit keys equal their digit value, so (int)key gives the digit for Key0 through
		/// Key9.
		/// </summary>
		Key0=0,

		Key1=1,

		Key2=2,

		Key3=3,

		Key4=4,

		Key5=5,

		Key6=6,

		Key7=7,

		Key8=8,

		Key9=9,

		KeyDecimalSeparator=10,

		KeyBackspace=11,
		
		KeyEmpty = 12
	}
}
