/*
 * Attaches the "wijdropdown" client widget to a DropDownList. Its only option, zIndex, is kept in
 * the property store.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijFormDecorator
{
    [ToolboxBitmap(typeof(WijDropdown), "Dropdown.png")]
    [LicenseProvider]
    [ToolboxItem(true)]
    [TargetControlType(typeof(DropDownList))]
    public class WijDropdown : WidgetExtenderControlBase
    {
        #region Constructors

        public WijDropdown() : base("wijdropdown") { }

        #endregion

        #region Public properties
        /// <summary>
        /// Defaults to 0, which is stated in DefaultValue, WidgetOption and the getter, so keep all
        /// three in step.
        /// </summary>
        [Category("Options")]
		[C1Description("C1Dropdown.ZIndex")]
		[WidgetOption("zIndex", 0)]
		[DefaultValue(0)]
		public int ZIndex
		{
			get
			{
				return this.GetPropertyValue("ZIndex", 0);
			}
			set
			{
                this.SetPropertyValue("ZIndex", value);
			}
		}

		#endregion
	}
}
