using C1.Web.Dalveno.Juice.Localization;
namespace C1.Web.Dalveno.Juice.WijCalendar
{
	#region Enums
	/// <summary>
	/// The week day format types can be used in the Calendar control.
	/// </summary>
	public enum WeekDayFormat
	{
		/// <summary>
		/// Represents the shortened day name of a week, such as: "Mo,Tu..."
		/// </summary>
		Short,
		/// <summary>
		/// Represents the full day name of a week, such as: "Monday,Tuesday..."
		/// </summary>
		Full,

		/// <summary>
		/// Represents the first letter of day name of a week, such as: "M,T..."
		/// </summary>
		FirstLetter,

		/// <summary>
		/// Represents the abbreviated name of a week day, such as: "Mon,Tue..."
		/// </summary>
		Abbreviated
	} 
	#endregion
}
