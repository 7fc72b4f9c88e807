using System;
using System.Web;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Globalization;
using C1.Web.Dalveno.Juice.Localization;
using C1.Web.Dalveno.Juice;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.Converters;
using Juice.Framework;
namespace C1.Web.Dalveno.Juice.WijCalendar
{
	#region Events
	// Each attribute names a client-side event the browser widget raises; the event name must
	// match the widget's own spelling exactly, since it is passed through as-is.
	[WidgetEventAttribute("beforeSelect")]
	[WidgetEventAttribute("afterSelect")]
	[WidgetEventAttribute("customizeDate")]
	[WidgetEventAttribute("selectedDatesChanged")]
	[WidgetEventAttribute("beforeSlide")]
	[WidgetEventAttribute("afterSlide")]
	#endregion
	[ToolboxBitmap(typeof(WijCalendar), "Calendar.png")]
	[TargetControlType(typeof(Panel))]
	[LicenseProvider]
	[ToolboxItem(true)]
	public class WijCalendar : Juice.WidgetExtenderControlBase
	{
		/// <summary>
		/// Created lazily by the SelectionMode getter and used only as the fallback value when no
		/// SelectionMode has been stored yet.
		/// </summary>
		private SelectionSettings _selectionMode;
		/// <summary>
		/// Backing store for SelectionDates kept outside the property bag, so these arrays are read
		/// directly rather than through GetPropertyValue.
		/// </summary>
		private DateTime[] _selDates;
		private DateTime[] _disabledDates;

		/// <summary>
		/// The string passed to the base is the client widget name, so the extender attaches a
		/// wijcalendar to the target Panel.
		/// </summary>
		public WijCalendar()
			: base("wijcalendar")
		{
		}

		#region Options
		/// <summary>
		/// An array that contains all of the dates that should appear unselectable in the
		/// calandar editor. Format: new Date(year, month, day). String format: "YYYY/MM/DD".
		/// </summary>
		[DefaultValue(null)]
		[WidgetOption("disabledDates")]
		[TypeConverter(typeof(DateTimeArrayConverter))]
		[C1Description("C1Calendar.DisabledDates")]
		[C1Category("Category.Dates")]
		public DateTime[] DisabledDates
		{
			get 
			{
				// A null array is replaced by an empty one on first read, so callers never see
				// null; assigning null simply resets the value to empty on the next read.
				if (_disabledDates == null)
				{
					_disabledDates = new DateTime[0];
				}
				return this._disabledDates;
			}
			set { this._disabledDates = value; }
		}

		/// <summary>
		/// An array that is used to get/set a set of dates as selected.
		/// </summary>
		[WidgetOption("selectedDates")]
		[DefaultValue("")]
		[TypeConverter(typeof(DateTimeArrayConverter))]
		[C1Description("C1Calendar.SelectedDates")]
		[C1Category("Category.Selection")]
		public DateTime[] SelectedDates
		{
			get 
			{
				if (_selDates == null)
				{
					// Same lazy empty-array rule as DisabledDates; SelectedDate relies on this
					// never returning null when it reads Length.
					_selDates = new DateTime[0];
				}
				return this._selDates;
			}
			set { this._selDates = value; }
		}

		/// <summary>
		/// Gets or sets the date selected in the wijcalendar.
		/// </summary>
		[Bindable(true, BindingDirection.TwoWay)]
		[DefaultValue(typeof(DateTime), "1900/1/1")]
		[C1Description("C1Calendar.SelectedDate")]
		[C1Category("Category.Selection")]
		public DateTime SelectedDate
		{
			get 
			{
				// 1900/1/1 serves as the "no selection" value, matching the DefaultValue
				// attribute; with no selected dates the getter returns it instead of throwing.
				if (SelectedDates.Length == 0)
				{
					return new DateTime(1900, 1, 1);
				}
				// Only the first element is returned; with several selected dates, for example
				// three, SelectedDate reports the first and ignores the other two.
				return this.SelectedDates[0];
			}
			set 
			{
				// Setting a single date always replaces the whole selection, so any earlier
				// multi-date selection is discarded even when the new value is the sentinel.
				this.SelectedDates = new DateTime[0];
				// Assigning 1900/1/1 leaves the selection empty rather than selecting that day, so
				// that date itself can never be selected through this property.
				if (value != new DateTime(1900, 1, 1))
				{
					this.SelectedDates = new DateTime[] {value};
				}
			}
		}


		#region Behavior
		/// <summary>
		/// A value that indicates the culture name (such as "en-US") used to format dates.
		/// </summary>
		[WidgetOption("culture")]
		[DefaultValue(typeof(CultureInfo), "en-US")]
		[TypeConverter(typeof(System.ComponentModel.CultureInfoConverter))]
		[C1Description("C1Calendar.CultureInfo")]
		[C1Category("Category.Behavior")]
		[NotifyParentProperty(true)]
		public CultureInfo Culture
		{
			get
			{
				// With nothing stored, the current thread's culture is used, which may differ from
				// the "en-US" named in the DefaultValue attribute.
				return GetPropertyValue<CultureInfo>("Culture", CultureInfo.CurrentCulture);
			}
			set
			{
				SetPropertyValue<CultureInfo>("Culture", value);
			}
		}

		/// <summary>
		/// A value indicating the format of weekday headers. 
		/// </summary>
		[WidgetOption("weekDayFormat", WeekDayFormat.Short)]
		[DefaultValue(WeekDayFormat.Short)]
		[NotifyParentProperty(true)]
		[C1Description("C1Calendar.WeekDayFormat")]
		[C1Category("Category.Behavior")]
		public WeekDayFormat WeekDayFormat
		{
			get
			{
				return GetPropertyValue<Juice.WijCalendar.WeekDayFormat>("WeekDayFormat", Juice.WijCalendar.WeekDayFormat.Short);
			}
			set
			{
				SetPropertyValue<Juice.WijCalendar.WeekDayFormat>("WeekDayFormat", value);
			}
		}

		/// <summary>
		/// A value indicating whether the 'weekday' header of the calendar should be displayed.
		/// </summary>
		[WidgetOption("showWeekDays", true)]
		[DefaultValue(true)]
		[C1Description("C1Calendar.ShowWeekDays")]
		[C1Category("Category.Behavior")]
		public bool ShowWeekDays
		{
			get
			{
				return GetPropertyValue<bool>("ShowWeekDays", true);
			}
			set
			{
				SetPropertyValue<bool>("ShowWeekDays", value);
			}
		}

		/// <summary>
		/// A value indicating whether to show the week numbers before week rows in the calendar.
		/// </summary>
		[WidgetOption("showWeekNumbers", false)]
		[DefaultValue(false)]
		[C1Description("C1Calendar.ShowWeekNumbers")]
		[C1Category("Category.MonthView")]
		public bool ShowWeekNumbers
		{
			get
			{
				return GetPropertyValue<bool>("ShowWeekNumbers", false);
			}
			set
			{
				SetPropertyValue<bool>("ShowWeekNumbers", value);
			}
		}
		/// <summary>
		/// A value indicating how the first calendar week of the year is determined.
		/// </summary>
		[WidgetOption("weekRule", CalendarWeekRule.FirstDay)]
		[DefaultValue(CalendarWeekRule.FirstDay)]
		[C1Description("C1Calendar.WeekRule")]
		[C1Category("Category.MonthView")]
		public CalendarWeekRule WeekRule
		{
			get
			{
				return GetPropertyValue<CalendarWeekRule>("WeekRule", CalendarWeekRule.FirstDay);
			}
			set
			{
				SetPropertyValue<CalendarWeekRule>("WeekRule", value);
			}
		}

		/// <summary>
		/// Gets or sets the minimum date value that can be selected in the wijcalendar.
		/// </summary>
		[WidgetOption("minDate")]
		[DefaultValue(typeof(DateTime), "1/1/1900")]
		[C1Description("C1Calendar.MinDate")]
		[C1Category("Category.Dates")]
		public DateTime MinDate
		{
			get
			{
				// MinDate and MaxDate are not checked against each other here; the pair is passed
				// to the widget as given.
				return GetPropertyValue<DateTime>("MinDate", new DateTime(1900, 1, 1));
			}
			set
			{
				SetPropertyValue<DateTime>("MinDate", value);
			}
		}

		/// <summary>
		/// Gets or sets the maximum date value that can be selected in the wijcalendar.
		/// </summary>
		[WidgetOption("maxDate")]
		[DefaultValue(typeof(DateTime), "12/31/2099")]
		[C1Description("C1Calendar.MaxDate")]
		[C1Category("Category.Dates")]
		public DateTime MaxDate
		{
			get
			{
				return GetPropertyValue<DateTime>("MaxDate", new DateTime(2099, 12, 31));
			}
			set
			{
				SetPropertyValue<DateTime>("MaxDate", value);
			}
		}

		/// <summary>
		/// A value indicating whether to show selectable days of the other month in the
		/// calendar.
		/// </summary>
		[WidgetOption("showOtherMonthDays", true)]
		[DefaultValue(true)]
		[C1Description("C1Calendar.ShowOtherMonthDays")]
		[C1Category("Category.Appearance")]
		[NotifyParentProperty(true)]
		public bool ShowOtherMonthDays
		{
			get
			{
				return GetPropertyValue<bool>("ShowOtherMonthDays", true);
			}
			set
			{
				SetPropertyValue<bool>("ShowOtherMonthDays", value);
			}
		}

		/// <summary>
		/// A value indicating whether all days should be rendered with the same width.
		/// </summary>
		[WidgetOption("showDayPadding", false)]
		[DefaultValue(false)]
		[C1Description("C1Calendar.ShowDayPadding")]
		[C1Category("Category.Appearance")]
		public bool ShowDayPadding
		{
			get
			{
				return GetPropertyValue<bool>("ShowDayPadding", false);
			}
			set
			{
				SetPropertyValue<bool>("ShowDayPadding", value);
			}
		}

		#region SelectionMode

		/// <summary>
		/// A value indicating whether the day/week/month header can be clicked to highlight that
		/// day/week/month.
		/// </summary>
		[WidgetOption("selectionMode")]
		[C1Description("C1Calendar.SelectionMode")]
		[C1Category("Category.Behavior")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SelectionSettings SelectionMode
		{
			get
			{
				if (_selectionMode == null)
				{
					_selectionMode = new SelectionSettings();
				}
				// The stored value wins; otherwise the lazily created instance is returned, so the
				// getter never returns null even before any assignment.
				return GetPropertyValue<SelectionSettings>("SelectionMode", _selectionMode);
			}
			set
			{
				SetPropertyValue<SelectionSettings>("SelectionMode", value);
			}
		}
		#endregion

		/// <summary>
		/// A value indicating whether to display day preview upon hover of its corresponding cell,
		/// without triggering any 'select' or 'switch' events.
		/// </summary>
		[WidgetOption("allowPreview", false)]
		[DefaultValue(false)]
		[C1Description("C1Calendar.AllowPreview")]
		[C1Category("Category.Preview")]
		[NotifyParentProperty(true)]
		public bool AllowPreview
		{
			get
			{
				return GetPropertyValue<bool>("AllowPreview", false);
			}
			set
			{
				SetPropertyValue<bool>("AllowPreview", value);
			}
		}

		/// <summary>
		/// A value that indicates whether to enable switching between days, months and years
		/// view by clicking the header of the corresponding view.
		/// </summary>
		[WidgetOption("allowQuickPick", true)]
		[DefaultValue(true)]
		[C1Description("C1Calendar.AllowQuickPick")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public bool AllowQuickPick
		{
			get
			{
				return GetPropertyValue<bool>("AllowQuickPick", true);
			}
			set
			{
				SetPropertyValue<bool>("AllowQuickPick", value);
			}
		}

		/// <summary>
		/// A value that indicates the format of day when showing day tooltip.
		/// </summary>
		[WidgetOption("tooltipFormat", "dddd, MMMM dd, yyyy")]
		[DefaultValue("dddd, MMMM dd, yyyy")]
		[C1Description("C1Calendar.ToolTipFormat")]
		[C1Category("Category.Appearance")]
		[NotifyParentProperty(true)]
		public string ToolTipFormat
		{
			get
			{
				return GetPropertyValue<string>("ToolTipFormat", "dddd, MMMM dd, yyyy");
			}
			set
			{
				SetPropertyValue<string>("ToolTipFormat", value);
			}
		}

		/// <summary>
		/// A value that indicates the tooltip of previous arrow.
		/// </summary>
		[WidgetOption("prevTooltip", "Previous")]
		[DefaultValue("Previous")]
		[C1Description("C1Calendar.PrevToolTip")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public string PrevTooltip
		{
			get
			{
				return GetPropertyValue<string>("PrevTooltip", "Previous");
			}
			set
			{
				SetPropertyValue<string>("PrevTooltip", value);
			}
		}

		/// <summary>
		/// A value that indicates the tooltip of next arrow.
		/// </summary>
		[WidgetOption("nextTooltip", "Next")]
		[DefaultValue("Next")]
		[C1Description("C1Calendar.NextToolTip")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public string NextTooltip
		{
			get
			{
				return GetPropertyValue<string>("NextTooltip", "Next");
			}
			set
			{
				SetPropertyValue<string>("NextTooltip", value);
			}
		}

		/// <summary>
		/// A value that indicates the tooltip of quick previous arrow.
		/// </summary>
		[WidgetOption("quickPrevTooltip", "Quick Previous")]
		[DefaultValue("Quick Previous")]
		[C1Description("C1Calendar.QuickPrevToolTip")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public string QuickPrevTooltip
		{
			get
			{
				return GetPropertyValue<string>("QuickPrevTooltip", "Quick Previous");
			}
			set
			{
				SetPropertyValue<string>("QuickPrevTooltip", value);
			}
		}

		/// <summary>
		/// A value that indicates the tooltip of quick next arrow.
		/// </summary>
		[WidgetOption("quickNextTooltip", "Quick Next")]
		[DefaultValue("Quick Next")]
		[C1Description("C1Calendar.QuickNextToolTip")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public string QuickNextTooltip
		{
			get
			{
				return GetPropertyValue<string>("QuickNextTooltip", "Quick Next");
			}
			set
			{
				SetPropertyValue<string>("QuickNextTooltip", value);
			}
		}

		/// <summary>
		/// A value that indicates the tooltip of previous preview arrow.
		/// </summary>
		[WidgetOption("prevPreviewTooltip", "")]
		[DefaultValue("")]		
		[C1Description("C1Calendar.PrevPreviewToolTip")]
		[C1Category("Category.Preview")]
		[NotifyParentProperty(true)]
		public string PrevPreviewTooltip
		{
			get
			{
				return GetPropertyValue<string>("PrevPreviewTooltip", "");
			}
			set
			{
				SetPropertyValue<string>("PrevPreviewTooltip", value);
			}
		}

		/// <summary>
		/// A value that indicates the tooltip of next preview arrow.
		/// </summary>
		[WidgetOption("nextPreviewTooltip", "")]
		[DefaultValue("")]		
		[C1Description("C1Calendar.NextPreviewToolTip")]
		[C1Category("Category.Preview")]
		[NotifyParentProperty(true)]
		public string NextPreviewTooltip
		{
			get
			{
				return GetPropertyValue<string>("NextPreviewTooltip", "");
			}
			set
			{
				SetPropertyValue<string>("NextPreviewTooltip", value);
			}
		}

		/// <summary>
		/// A collection used to get/set navigation buttons' information.
		/// </summary>
		[WidgetOption("navButtons", NavButtons.Default)]
		[DefaultValue(NavButtons.Default)]
		[C1Description("C1Calendar.NavButtons")]
		[C1Category("Category.Navigation")]
		public NavButtons NavButtons
		{
			get
			{
				return GetPropertyValue<NavButtons>("NavButtons", NavButtons.Default);
			}
			set
			{
				SetPropertyValue<NavButtons>("NavButtons", value);
			}
		}

		/// <summary>
		/// A value indicating whether next/previous month/year navigation button.
		/// </summary>
		[WidgetOption("quickNavStep", 12)]
		[DefaultValue(12)]
		[C1Description("C1Calendar.QuickNavStep")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public int QuickNavStep
		{
			get
			{
				// Number of months moved by a quick navigation step; the default of 12 jumps a
				// whole year.
				return GetPropertyValue<int>("QuickNavStep", 12);
			}
			set
			{
				SetPropertyValue<int>("QuickNavStep", value);
			}
		}

		/// <summary>
		/// A value indicating the direction of animations when switching between day/month/year
		/// view.
		/// </summary>
		[WidgetOption("direction", Orientation.Horizontal)]
		[DefaultValue(Orientation.Horizontal)]
		[C1Description("C1Calendar.Direction")]
		[C1Category("Category.Navigation")]
		public Orientation Direction
		{
			get
			{
				return GetPropertyValue<Orientation>("Direction", Orientation.Horizontal);
			}
			set
			{
				SetPropertyValue<Orientation>("Direction", value);
			}
		}

		/// <summary>
		/// A value indicating the speed of animations when switching between day/month/year
		/// view.
		/// </summary>
		[WidgetOption("duration", 250)]
		[DefaultValue(250)]
		[C1Description("C1Calendar.Duration")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public int Duration
		{
			get
			{
				// Animation length in milliseconds for the widget's view transitions; the default
				// is 250.
				return GetPropertyValue<int>("Duration", 250);
			}
			set
			{
				SetPropertyValue<int>("Duration", value);
			}
		}

		/// <summary>
		/// A value indicating the easing of animations when switching between day/month/year
		/// view.
		/// </summary>
		[WidgetOption("easing", Easing.EaseInQuad)]
		[DefaultValue(Easing.EaseInQuad)]
		[C1Description("C1Calendar.Easing")]
		[C1Category("Category.Navigation")]
		[NotifyParentProperty(true)]
		public Easing Easing
		{
			get
			{
				return GetPropertyValue<Easing>("Easing", Easing.EaseInQuad);
			}
			set
			{
				SetPropertyValue<Easing>("Easing", value);
			}
		}

		/// <summary>
		/// A setting that indicates whether widget goes to popup mode. When this mode set to
		/// true, button with popup arrow image pops up a calendar box with textbox.
		/// 'input' event of textbox will trigger in this mode.
		/// </summary>
		[WidgetOption("popupMode", false)]
		[DefaultValue(false)]
		[C1Description("C1Calendar.PopupMode")]
		[C1Category("Category.Behavior")]
		[NotifyParentProperty(true)]
		public bool PopupMode
		{
			get
			{
				return GetPropertyValue<bool>("PopupMode", false);
			}
			set
			{
				SetPropertyValue<bool>("PopupMode", value);
			}
		}

		/// <summary>
		/// A setting that enables calendar auto hide when it loses focus, if there is no any
		/// effects (mouse hover or the elements need focus) triggered.
		/// </summary>
		[WidgetOption("autoHide", true)]
		[DefaultValue(true)]
		[C1Description("C1Calendar.AutoHide")]
		[C1Category("Category.Behavior")]
		public bool AutoHide
		{
			get
			{
				return GetPropertyValue<bool>("AutoHide", true);
			}
			set
			{
				SetPropertyValue<bool>("AutoHide", value);
			}
		}
		#endregion

		#region Appearance
		/// <summary>
		/// A value that indicates the format of the title.
		/// </summary>
		[WidgetOption("titleFormat", "MMMM yyyy")]
		[DefaultValue("MMMM yyyy")]
		[C1Description("C1Calendar.CalendarTitle")]
		[NotifyParentProperty(true)]
		[C1Category("Category.Appearance")]
		public string TitleFormat
		{
			get
			{
				return GetPropertyValue<string>("TitleFormat", "MMMM yyyy");
			}
			set
			{
				SetPropertyValue<string>("TitleFormat", value);
			}
		}

		/// <summary>
		/// A value indicating whether to show the title at the top of the calendar.
		/// </summary>
		[WidgetOption("showTitle", true)]
		[DefaultValue(true)]
		[C1Description("C1Calendar.ShowTitle")]
		[C1Category("Category.Appearance")]
		public bool ShowTitle
		{
			get
			{
				return GetPropertyValue<bool>("ShowTitle", true);
			}
			set
			{
				SetPropertyValue<bool>("ShowTitle", value);
			}
		}

		/// <summary>
		/// Gets or sets the date that is displayed on the wijcalendar.
		/// </summary>
		[WidgetOption("displayDate")]
		[C1Description("C1Calendar.DisplayDate")]
		[C1Category("Category.Appearance")]
		public DateTime DisplayDate
		{
			get
			{
				// With nothing stored, the current server time is read on each access, so the
				// default shown depends on when the page renders.
				return GetPropertyValue<DateTime>("DisplayDate", DateTime.Now);
			}
			set
			{
				SetPropertyValue<DateTime>("DisplayDate", value);
			}
		}


		/// <summary>
		/// A value indicating the number of rows of the day view.
		/// </summary>
		[WidgetOption("dayRows", 6)]
		[DefaultValue(6)]
		[C1Description("C1Calendar.DayRows")]
		[C1Category("Category.MonthView")]
		[NotifyParentProperty(true)]
		public int DayRows
		{
			get
			{
				// With the defaults of 6 rows and 7 columns a month view shows 42 day cells.
				return GetPropertyValue<int>("DayRows", 6);
			}
			set
			{
				SetPropertyValue<int>("DayRows", value);
			}
		}

		/// <summary>
		/// A value indicating the number of columns of the day view.
		/// </summary>
		[WidgetOption("dayCols", 7)]
		[DefaultValue(7)]
		[C1Description("C1Calendar.DayColumns")]
		[C1Category("Category.MonthView")]
		[NotifyParentProperty(true)]
		public int DayCols
		{
			get
			{
				return GetPropertyValue<int>("DayCols", 7);
			}
			set
			{
				SetPropertyValue<int>("DayCols", value);
			}
		}


		/// <summary>
		/// A value indicating the number of rows in the month view.
		/// </summary>
		[WidgetOption("monthRows", 1)]
		[DefaultValue(1)]
		[C1Description("C1Calendar.MonthRows")]
		[C1Category("Category.MonthView")]
		[NotifyParentProperty(true)]
		public int MonthRows
		{
			get
			{
				// MonthRows times MonthCols gives the number of months shown at once; the 1 by 1
				// default shows a single month.
				return GetPropertyValue<int>("MonthRows", 1);
			}
			set
			{
				SetPropertyValue<int>("MonthRows", value);
			}
		}

		/// <summary>
		/// A value indicating the number of columns in the month view.
		/// </summary>
		[WidgetOption("monthCols", 1)]
		[DefaultValue(1)]
		[C1Description("C1Calendar.MonthCols")]
		[C1Category("Category.MonthView")]
		[NotifyParentProperty(true)]
		public int MonthCols
		{
			get
			{
				return GetPropertyValue<int>("MonthCols", 1);
			}
			set
			{
				SetPropertyValue<int>("MonthCols", value);
			}
		}

		#endregion


		#endregion
	}
}
