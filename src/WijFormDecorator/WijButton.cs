/*
 * Attaches the client widget named "button" to any WebControl. It exposes the icon pair, a boolean
 * "text" option and a label string. Unlike the other decorators in this document, the widget name
 * passed to the base carries no "wij" prefix.
 */
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijFormDecorator
{
    [LicenseProvider]
    [ToolboxItem(true)]
    [TargetControlType(typeof(WebControl))]
    [ToolboxBitmap(typeof(WijButton), "Button.png")]
    public class WijButton : WidgetExtenderControlBase
    {
        #region Constructors

        public WijButton() : base("button") { }

        #endregion

        #region Public properties

        /// <summary>
        /// Created on first read. Assigning null is undone by the next read, which builds a new
        /// ButtonIcons.
        /// </summary>
        private ButtonIcons _icons;
		[NotifyParentProperty(true)]
		[Category("Options")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[WidgetOption("icons")]
		[C1Description("C1Button.Icons")]
		public ButtonIcons Icons
		{
			get
			{
				if (this._icons == null)
				{
					this._icons = new ButtonIcons();
				}
				return this._icons;
			}
			set
			{
                this._icons = value;
			}
		}

        /// <summary>
        /// This is a bool despite its name. Its fallback true is repeated in DefaultValue,
        /// WidgetOption and the getter.
        /// </summary>
        [DefaultValue(true)] 
		[Category("Options")] 
		[WidgetOption("text", true)] 
		[C1Description("C1Button.Text")] 
		public bool Text
		{
			get
			{
				return this.GetPropertyValue("Text", true);
			}
			set
			{
                this.SetPropertyValue("Text", value);
			}
		}

        [Category("Options")] 
		[WidgetOption("label", "")] 
		[DefaultValue("")] 
		[C1Description("C1Button.Label")] 
		public string Label
		{
			get
			{
				return this.GetPropertyValue("Label", "");
			}
			set
			{
                this.SetPropertyValue("Label", value);
			}
		}

		#endregion
	}
}
