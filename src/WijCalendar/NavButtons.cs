using C1.Web.Dalveno.Juice.Localization;
namespace C1.Web.Dalveno.Juice.WijCalendar
{
	#region Enums
	/// <summary>
	/// The types of calendar navigation buttons.
	/// </summary>
	public enum NavButtons
	{
		/// <summary>
		/// Default value. This sets the control's previous and next month buttons to appear.
		/// </summary>
		Default,
		/// <summary>
		/// Enable quicker transition buttons, if used, the default buttons won't display.
		/// </summary>
		Quick,
		/// <summary>
		/// Don't display any navigation buttons for the control.
		/// </summary>
		None
	} 
	#endregion
}
