using System.Web.UI.WebControls;
using C1.Web.Dalveno.Juice.Localization;
using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;
namespace C1.Web.Dalveno.Juice.WijCalendar
{
	/// <summary>
	/// Nested settings are parsed from inner markup as properties, not as child controls, and are
	/// serialized as one JSON object for the selectionMode option.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[System.Serializable]
	public class SelectionSettings : Settings, IJsonSerializable
	{

		/// <summary>
		/// A value indicating whether the day header of the month view can be clicked to highlight
		/// the day.
		/// </summary>
		[WidgetOption("day", true)]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Day
		{
			get
			{
				// Single day clicks are selectable by default; with every flag false no header or
				// cell click selects anything.
				return GetPropertyValue<bool>("Day", true);
			}
			set
			{
				this.SetPropertyValue<bool>("Day", value);
			}
		}

		/// <summary>
		/// A value indicating whether a row of the month view can be clicked to highlight that
		/// week.
		/// </summary>
		[WidgetOption("days", true)]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Days
		{
			get
			{
				// Together with Day this is on by default, while WeekDay, WeekNumber and Month are
				// off until enabled.
				return GetPropertyValue<bool>("Days", true);
			}
			set
			{
				this.SetPropertyValue<bool>("Days", value);
			}
		}

		/// <summary>
		/// A value indicating whether a column of the month view can be clicked to highlight that
		/// weekday.
		/// </summary>
		[WidgetOption("weekDay", false)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool WeekDay
		{
			get
			{
				return GetPropertyValue<bool>("WeekDay", false);
			}
			set
			{
				this.SetPropertyValue<bool>("WeekDay", value);
			}
		}

		/// <summary>
		/// A value indicating whether the week number of the month view can be clicked to highlight
		/// that week.
		/// </summary>
		[WidgetOption("weekNumber", false)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool WeekNumber
		{
			get
			{
				return GetPropertyValue<bool>("WeekNumber", false);
			}
			set
			{
				this.SetPropertyValue<bool>("WeekNumber", value);
			}
		}

		/// <summary>
		/// A value indicating whether the month header of the multiple-month view can be clicked
		/// to highlight that month.
		/// </summary>
		[WidgetOption("month", false)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Month
		{
			get
			{
				return GetPropertyValue<bool>("Month", false);
			}
			set
			{
				this.SetPropertyValue<bool>("Month", value);
			}
		}
	}
}
