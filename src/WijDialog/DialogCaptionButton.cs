using System.Web.UI.WebControls;
using C1.Web.Dalveno.Juice.Localization;
using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;
namespace C1.Web.Dalveno.Juice.WijDialog
{
	#region Events
	[WidgetEvent("click")]
	#endregion

	public class DialogCaptionButton : Settings, IJsonSerializable
	{
		public DialogCaptionButton()
		{
			// Written explicitly even though it equals the getter fallback, so the values are
			// stored in the property bag rather than only defaulted.
			this.Visible = true;
			this.IconClassOff = "";
			this.IconClassOn = "";
		}

		/// <summary>
		/// Argument order is "on" then "off", the reverse of the order in which the properties are
		/// then assigned; callers must pass the default-state class first.
		/// </summary>
		public DialogCaptionButton(string iconClassOn, string iconClassOff)
		{
			this.Visible = true;
			this.IconClassOff = iconClassOff;
			this.IconClassOn = iconClassOn;
		}

		#region Options
		/// <summary>
		/// Gets or sets a value indicating whether this caption button is visible.
		/// </summary>
		[WidgetOption("visible", true)]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[C1Description("C1Dialog.CaptionButton.Visible")]
		public bool Visible
		{
			get { return GetPropertyValue<bool>("Visible", true); }
			set { SetPropertyValue<bool>("Visible", value); }
		}

		/// <summary>
		/// The CSS class of the icon used when the button is in default state.
		/// </summary>
		[WidgetOption("iconClassOn", "")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[C1Description("C1Dialog.CaptionButton.IconClassOn")]
		public string IconClassOn
		{
			get { return GetPropertyValue<string>("IconClassOn", ""); }
			set { SetPropertyValue<string>("IconClassOn", value); }
		}

		/// <summary>
		/// The CSS class of the icon used when the button is in the activated state.
		/// </summary>
		[WidgetOption("iconClassOff", "")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[C1Description("C1Dialog.CaptionButton.IconClassOff")]
		public string IconClassOff
		{
			get { return GetPropertyValue<string>("IconClassOff", ""); }
			set { SetPropertyValue<string>("IconClassOff", value); }
		}
		#endregion
	}
}
