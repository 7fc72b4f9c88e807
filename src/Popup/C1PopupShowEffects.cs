using System.Linq;

namespace C1.Web.Dalveno.Juice.Popup
{
	/// <summary>
	/// Animation effect enumeration for showing the Popup.
	/// See http://api.jqueryui.com/category/effects/ for more information regarding the effects.
	/// </summary>
	public enum ShowEffect
	{
		/// <summary>
		/// Show the Popup using the default effect (fade in, vertical then horizontal).
		/// </summary>
		Show,

		/// <summary>
		/// Show the Popup using the blind effect which results in the target element and background size reduced.
		/// </summary>
		Blind,

		/// <summary>
		/// Show the Popup using the clip effect which clips/hides the target element using horizontal and vertical motions.
		/// </summary>
		Clip,

		/// <summary>
		/// Show the Popup using the drop effect which animates the target element in a given direction (default left) 
		/// while modifying its opacity (default show: from 0 to opaque, default hide: from opaque to 0).
		/// </summary>
		Drop,

		/// <summary>
		/// Show the Popup using the fade effect from opacity 0 to opaque.
		/// </summary>
		Fade,

		/// <summary>
		/// Show the Popup using the fold effect which slides the target element first vertically and then horizontally.
		/// </summary>
		Fold,

		/// <summary>
		/// Show the Popup using the slide effect which shows/hides the target element by sliding it with the given direction to the right (down if the direction is vertical).
		/// </summary>
		Slide,

		/// <summary>
		/// Show the Popup using the pulsate effect, which pulsates the opacity of the target element multiple times, before leaving it at its original opacity.
		/// </summary>
		Pulsate
	}

	/// <summary>
	/// Animation effect enumeration for hiding the Popup.
	/// See http://api.jqueryui.com/category/effects/ for more information regarding the effects.
	/// </summary>
	public enum HideEffect
	{
		/// <summary>
		/// Hide the Popup using the default effect (fade out, vertical then horizontal).
		/// </summary>
		Hide,

		/// <summary>
		/// Hide the Popup using the blind effect which results in the target element and background size reduced.
		/// </summary>
		Blind,

		/// <summary>
		/// Hide the Popup using the clip effect which clips/hides the target element using horizontal and vertical motions.
		/// </summary>
		Clip,

		/// <summary>
		/// Hide the Popup using the drop effect which animates the target element in a given direction (default left) 
		/// while modifying its opacity (default show: from 0 to opaque, default hide: from opaque to 0).
		/// </summary>
		Drop,

		/// <summary>
		/// Hide the Popup using the fade effect from opaque to opacity 0.
		/// </summary>
		Fade,

		/// <summary>
		/// Hide the Popup using the fold effect which slides the target element first vertically and then horizontally.
		/// </summary>
		Fold,

		/// <summary>
		/// Hide the Popup using the slide effect which shows/hides the target element by sliding it with the given direction to the right (down if the direction is vertical).
		/// </summary>
		Slide,

		/// <summary>
		/// Hide the Popup using the pulsate effect, which pulsates the opacity of the target element multiple times, before leaving it at its original opacity.
		/// </summary>
		Pulsate
	}
}
