namespace C1.Web.Dalveno.Juice.WijMenu
{
	/// <summary>
	/// Trigger event enumeration.
	/// </summary>
	public enum TriggerEvent
	{
		/// <summary>
		/// Specifies a click as the trigger event.
		/// </summary>
		Click = 0,

		/// <summary>
		/// Specifies a mouse enter as the trigger event.
		/// </summary>
		Mouseenter = 1,

		/// <summary>
		/// Specifies a double click as the trigger event.
		/// </summary>
		Dbclick = 2,

		/// <summary>
		/// Specifies a right click as the trigger event.
		/// </summary>
		Rtclick = 4
	}
}
