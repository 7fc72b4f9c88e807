namespace C1.Web.Dalveno.Juice.WijTooltip
{
	/// <summary>
	/// Trigger enumeration.
	/// </summary>
	public enum Trigger
	{
		/// <summary>
		/// Specifies to use a hover as the trigger.
		/// </summary>
		Hover = 0,
		
		/// <summary>
		/// Specifies to use a click as the trigger.
		/// </summary>
		Click = 1,

		/// <summary>
		/// Specifies to use a focus as the trigger.
		/// </summary>
		Focus = 2,

		/// <summary>
		/// Specifies to use a rtclick as the trigger.
		/// </summary>
		RightClick = 4,

		/// <summary>
		/// Specifies to use a custom method to trigger.
		/// </summary>
		Custom = 8
	   
	}
}
