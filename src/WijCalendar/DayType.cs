using System;
namespace C1.Web.Dalveno.Juice.WijCalendar
{
	#region Internal Enums
	/// <summary>
	/// Defines the type of day in a calendar.
	/// </summary>
	[Flags()]
	internal enum DayType
	{
		/// <summary>
		/// General/normal.
		/// </summary>
		General = 0,
		/// <summary>
		/// Week-End.
		/// </summary>
		WeekEnd = 1,
		/// <summary>
		/// In the previous or next month.
		/// </summary>
		OtherMonth = 2,
		/// <summary>
		/// Out of range date.
		/// </summary>
		OutOfRange = 4,
		/// <summary>
		/// Today.
		/// </summary>
		Today = 8,
		/// <summary>
		/// Custom date.
		/// </summary>
		Custom = 16,
		/// <summary>
		/// Disable date.
		/// </summary>
		Disabled = 32,
		/// <summary>
		/// Selected date.
		/// </summary>
		Selected = 64,
		/// <summary>
		/// Gap date.
		/// </summary>
		Gap = 128
	}
	#endregion
}
