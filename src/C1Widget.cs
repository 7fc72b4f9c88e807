namespace C1.Web.Dalveno.Juice
{
	using System;
	using global::Juice.Framework;

	/// <summary>
	/// Selection mode enumeration.
	/// </summary>
	public enum SelectionMode
	{
		/// <summary>
		/// Single selection.
		/// </summary>
		Single,

		/// <summary>
		/// Multiple selection.
		/// </summary>
		Multiple
	}

	/// <summary>
	/// Indicates to use horizontal or vertical orientation.
	/// </summary>
	public enum Orientation
	{
		/// <summary>
		/// Horizontal orientation.
		/// </summary>
		Horizontal,

		/// <summary>
		/// Vertical orientation.
		/// </summary>
		Vertical
	}

	/// <summary>
	/// Compass directions, used to indicate resize handles.
	/// </summary>
	[Flags()]
	public enum Compass
	{
		/// <summary>
		/// North
		/// </summary>
		N = 0x0001,

		/// <summary>
		/// East
		/// </summary>
		E = 0x0002,

		/// <summary>
		/// South
		/// </summary>
		S = 0x0004,

		/// <summary>
		/// West
		/// </summary>
		W = 0x0008,

		/// <summary>
		/// North-East
		/// </summary>
		NE = 0x0010,

		/// <summary>
		/// South-East
		/// </summary>
		SE = 0x0020,

		/// <summary>
		/// South-West
		/// </summary>
		SW = 0x0040,

		/// <summary>
		/// North-West
		/// </summary>
		NW = 0x0080,

		/// <summary>
		/// All
		/// </summary>
		All = N | S | E | W | NE | SE | SW | NW
	}

	/// <summary>
	/// Prescribes a list of animation easings.
	/// </summary>
	public enum Easing
	{
		/// <summary>
		/// linear
		/// </summary>
		Linear = 1,

		/// <summary>
		/// swing
		/// </summary>
		Swing,
		/// <summary>
		/// easeInQuad
		/// </summary>
		EaseInQuad,
		/// <summary>
		/// easeOutQuad
		/// </summary>
		EaseOutQuad,
		/// <summary>
		/// easeInOutQuad
		/// </summary>
		EaseInOutQuad,
		/// <summary>
		/// easeInCubic
		/// </summary>
		EaseInCubic,
		/// <summary>
		/// easeOutCubic
		/// </summary>
		EaseOutCubic,
		/// <summary>
		/// easeInOutCubic
		/// </summary>
		EaseInOutCubic,
		/// <summary>
		/// easeInQuart
		/// </summary>
		EaseInQuart,
		/// <summary>
		/// easeOutQuart
		/// </summary>
		EaseOutQuart,
		/// <summary>
		/// easeInOutQuart
		/// </summary>
		EaseInOutQuart,
		/// <summary>
		/// easeInQuint
		/// </summary>
		EaseInQuint,
		/// <summary>
		/// easeOutQuint
		/// </summary>
		EaseOutQuint,
		/// <summary>
		/// easeInOutQuint
		/// </summary>
		EaseInOutQuint,
		/// <summary>
		/// easeInSine
		/// </summary>
		EaseInSine,
		/// <summary>
		/// easeOutSine
		/// </summary>
		EaseOutSine,
		/// <summary>
		/// easeInOutSine
		/// </summary>
		EaseInOutSine,
		/// <summary>
		/// easeInExpo
		/// </summary>
		EaseInExpo,
		/// <summary>
		/// easeOutExpo
		/// </summary>
		EaseOutExpo,
		/// <summary>
		/// easeInOutExpo
		/// </summary>
		EaseInOutExpo,
		/// <summary>
		/// easeInCirc
		/// </summary>
		EaseInCirc,
		/// <summary>
		/// easeOutCirc
		/// </summary>
		EaseOutCirc,
		/// <summary>
		/// easeInOutCirc
		/// </summary>
		EaseInOutCirc,
		/// <summary>
		/// easeInElastic
		/// </summary>
		EaseInElastic,
		/// <summary>
		/// easeOutElastic
		/// </summary>
		EaseOutElastic,
		/// <summary>
		/// easeInOutElastic
		/// </summary>
		EaseInOutElastic,
		/// <summary>
		/// easeInBack
		/// </summary>
		EaseInBack,
		/// <summary>
		/// easeOutBack
		/// </summary>
		EaseOutBack,
		/// <summary>
		/// easeInOutBack
		/// </summary>
		EaseInOutBack,
		/// <summary>
		/// easeInBounce
		/// </summary>
		EaseInBounce,
		/// <summary>
		/// easeOutBounce
		/// </summary>
		EaseOutBounce,
		/// <summary>
		/// easeInOutBounce
		/// </summary>
		EaseInOutBounce
	}
}
