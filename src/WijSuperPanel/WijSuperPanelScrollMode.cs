using System;
using System.Web.UI;

namespace C1.Web.Dalveno.Juice.WijSuperPanel
{
	/// <summary>
	/// Scrollbar visibility enumeration.
	/// </summary>
    public enum ScrollBarVisibility
	{
		/// <summary>
		/// Shows and hides the scrollbar automatically according to its content.
		/// </summary>
		Auto,

		/// <summary>
		/// Always shows the scrollbar.
		/// </summary>
		Visible,

		/// <summary>
		/// Hides the scrollbar.
		/// </summary>
		Hidden
	}

	/// <summary>
	/// Scroll mode type.
	/// </summary>
	[Flags()]
	[System.ComponentModel.Editor("C1.Web.Dalveno.Design.UITypeEditors.C1FlagEnumEditor", typeof(System.Drawing.Design.UITypeEditor))]
	public enum ScrollMode
	{
		/// <summary>
		/// Move content via scroll bar.
		/// </summary>
		ScrollBar = 1,

		/// <summary>
		/// Move content via display content in buttons.
		/// </summary>
		Buttons = 2,

		/// <summary>
		/// Move content via display content in buttons ontop.
		/// </summary>
		ButtonsHover = 4,

		/// <summary>
		/// Move content via display content in edges.
		/// </summary>
		Edge = 8

	}

	/// <summary>
	/// HScroll bar position type.
	/// </summary>
	public enum HScrollBarPosition
	{
		/// <summary>
		/// The horizontal scroll bar is positioned at top.
		/// </summary>
		Top,

		/// <summary> 
		/// The horizontal scroll bar is positioned at bottom.
		/// </summary>
		Bottom
	}

	/// <summary>
	/// VScroll bar position type.
	/// </summary>
	public enum VScrollBarPosition
	{
		/// <summary>
		/// The vertical scroll bar is positioned at left.
		/// </summary>
		Left,

		/// <summary>
		/// The vertical scroll bar is positioned at right.
		/// </summary>
		Right

	}
}
