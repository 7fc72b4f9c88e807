/*
 * Attaches the "wijcheckbox" client widget to a CheckBox. The class sets no options of its own and
 * only supplies the widget name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;

namespace C1.Web.Dalveno.Juice.WijFormDecorator
{
    [LicenseProvider]
    [ToolboxItem(true)]
    [TargetControlType(typeof(CheckBox))]
    [ToolboxBitmap(typeof(WijCheckbox), "Checkbox.png")]
    public class WijCheckbox : WidgetExtenderControlBase
    {
        public WijCheckbox()
            : base("wijcheckbox") { }
    }
}
