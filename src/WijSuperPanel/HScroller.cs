using System.ComponentModel;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijSuperPanel
{
	using Base;

	/// <summary>
	/// Represents the settings of the horizontal scroller
	/// </summary>
	public class HScroller : BaseScroller
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HScroller"/> class.
		/// </summary>
		public HScroller()
		{
			// Stores the default explicitly in page state, the same value the getter would return
			// when it is unset.
			ScrollBarPosition = HScrollBarPosition.Bottom;
		}

		/// <summary>
		/// A <see cref="HScrollBarPosition"/> value indicating the position of the scrollbar.
		/// </summary>
		[WidgetOption("scrollBarPosition")]
		[DefaultValue(HScrollBarPosition.Bottom)]
		[C1Description("C1SuperPanel.HScroller.ScrollbarLocation")]
		[NotifyParentProperty(true)]
		public HScrollBarPosition ScrollBarPosition
		{
			get
			{
				return GetPropertyValue<HScrollBarPosition>("ScrollBarPosition", HScrollBarPosition.Bottom);
			}
			set
			{
				SetPropertyValue<HScrollBarPosition>("ScrollBarPosition", value);
			}
		}
	}
}
