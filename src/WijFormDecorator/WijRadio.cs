/*
 * Attaches the "wijradio" client widget to a RadioButton. The class supplies only the widget name
 * and no options.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;

namespace C1.Web.Dalveno.Juice.WijFormDecorator
{
    [ToolboxItem(true)]
    [LicenseProvider]
    [ToolboxBitmap(typeof(WijRadio), "Radio.png")]
    [TargetControlType(typeof(RadioButton))]
    public class WijRadio : WidgetExtenderControlBase
    {
        public WijRadio()
            : base("wijradio") { }
    }
}
