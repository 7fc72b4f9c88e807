namespace C1.Web.Dalveno.Juice.WijTooltip
{
	/// <summary>
	/// Close behavior enumeration.
	/// </summary>
	public enum CloseBehavior
	{
		/// <summary>
		/// Specifies to use auto as the close behavior.
		/// </summary>
		Auto,

		/// <summary>
		/// Specifies to use none as the close behavior.
		/// </summary>
		None,

		/// <summary>
		/// Specifies to use sticky as the close behavior.
		/// </summary>
		Sticky
	}
}
