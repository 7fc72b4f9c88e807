/*
 * Holds the primary and secondary icon settings of a button widget as two strings in the property
 * store, both defaulting to "".
 */
using System.ComponentModel;
using System.Web.UI;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Base;

namespace C1.Web.Dalveno.Juice.WijFormDecorator
{
    public class ButtonIcons : Settings, IJsonEmptiable, IJsonSerializable
    {
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[WidgetOption("primary")]
		public string Primary
		{
			get
			{
				return this.GetPropertyValue("Primary", "");
			}
			set 
			{
				this.SetPropertyValue("Primary", value);
			}
		}

        [DefaultValue("")] 
		[NotifyParentProperty(true)] 
		[WidgetOption("secondary")] 
		public string Secondary
		{
			get
			{
				return this.GetPropertyValue("Secondary", "");
			}
			set 
			{
				this.SetPropertyValue("Secondary", value);
			}
		}

		#region IJsonEmptiable interface implementation.

		/// <summary>
		/// Empty only when both icons are null or "". Unlike the caption buttons, which test !=
		/// string.Empty, a null value counts as empty here. Setting only Primary makes the object
		/// non-empty.
		/// </summary>
		bool IJsonEmptiable.IsEmpty
		{
			get
			{
				return string.IsNullOrEmpty(this.Primary) && string.IsNullOrEmpty(this.Secondary);
			}
		}

		#endregion
	}
}
