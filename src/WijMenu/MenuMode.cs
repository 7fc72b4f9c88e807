namespace C1.Web.Dalveno.Juice.WijMenu
{
	/// <summary>
	/// Menu mode enumeration.
	/// </summary>
	public enum MenuMode
	{
		/// <summary>
		/// Specifies the menu mode to be flyout.
		/// </summary>
		Flyout,

		/// <summary>
		/// Specifies the menu mode to be sliding.
		/// </summary>
		Sliding
	}
}
