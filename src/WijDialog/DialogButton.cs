using System.Web.UI.WebControls;
using C1.Web.Dalveno.Juice.Localization;
using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;
namespace C1.Web.Dalveno.Juice.WijDialog
{
	/// <summary>
	/// Defines the dialog button.
	/// </summary>
	#region Events
	[WidgetEvent("click")]
	#endregion
	public class DialogButton : Settings, IJsonSerializable
	{
		/// <summary>
		/// Sets the text through the property bag, so the value is serialized as the button's
		/// "text" option.
		/// </summary>
		public DialogButton(string text)
		{
			this.Text = text;
		}

		/// <summary>
		/// Chains to the text constructor with an empty string, so a button created from markup
		/// starts with no caption text.
		/// </summary>
		public DialogButton()
			: this("")
		{

		}

		#region Options
		/// <summary>
		/// Gets or sets the text displayed on this button.
		/// </summary>
		[WidgetOption("text", "")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[C1Description("C1Dialog.Button.Text")]
		public string Text
		{
			get { return GetPropertyValue<string>("Text", ""); }
			set { SetPropertyValue<string>("Text", value); }
		}

		/// <summary>
		/// Client-side click event handler that is executed when user clicks the button.
		/// </summary>
		[WidgetOption("click", "")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[C1Description("C1Dialog.Button.OnClientClick")]
		public string OnClientClick
		{
			// Holds client script text under the "click" option name, which also matches the
			// class-level click event.
			get { return GetPropertyValue<string>("OnClientClick", ""); }
			set { SetPropertyValue<string>("OnClientClick", value); }
		}
		#endregion
	}
}
