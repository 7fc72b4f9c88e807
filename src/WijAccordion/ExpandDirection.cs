namespace C1.Web.Dalveno.Juice.WijAccordion
{
	/// <summary>
	/// Expand direction enumeration.
	/// </summary>
	public enum ExpandDirection
	{
		/// <summary>
		/// Specifies the expanded content positioned at top.
		/// </summary>
		Top,

		/// <summary>
		/// Specifies the expanded content positioned at right.
		/// </summary>
		Right,

		/// <summary>
		/// Specifies the expanded content positioned at bottom.
		/// </summary>
		Bottom,

		/// <summary>
		/// Specifies the expanded content positioned at left.
		/// </summary>
		Left
	}
}
