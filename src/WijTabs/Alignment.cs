namespace C1.Web.Dalveno.Juice.WijTabs
{
	/// <summary>
	/// Tab alignment enumeration.
	/// </summary>
	public enum Alignment
	{
		/// <summary>
		/// The tabs are positioned at top.
		/// </summary>
		Top,

		/// <summary>
		/// The tabs are positioned at right.
		/// </summary>
		Right,

		/// <summary>
		/// The tabs are positioned at bottom.
		/// </summary>
		Bottom,

		/// <summary>
		/// The tabs are positioned at left.
		/// </summary>
		Left
	}
}
