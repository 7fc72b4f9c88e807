using System.ComponentModel;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijSuperPanel
{
	using Base;

	/// <summary>
	/// Represents the settings of the vertical scroller
	/// </summary>
	public class VScroller : BaseScroller
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VScroller"/> class.
		/// </summary>
		public VScroller()
		{
			// Stores the default explicitly in page state, the same value the getter would return
			// when it is unset.
			ScrollBarPosition = VScrollBarPosition.Right;
		}

		/// <summary>
		/// A <see cref="VScrollBarPosition"/> value indicating the position of the scrollbar.
		/// </summary>
		[WidgetOption("scrollBarPosition")]
		[DefaultValue(VScrollBarPosition.Right)]
		[C1Description("C1SuperPanel.VScroller.ScrollbarLocation")]
		[NotifyParentProperty(true)]
		public VScrollBarPosition ScrollBarPosition
		{
			get
			{
				return GetPropertyValue<VScrollBarPosition>("ScrollBarPosition", VScrollBarPosition.Right);
			}
			set
			{
				SetPropertyValue<VScrollBarPosition>("ScrollBarPosition", value);
			}
		}
	}
}
