/*
 * Attaches the "wijtextbox" client widget to a TextBox. The class passes only the widget name to
 * the base and defines no options.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;
using System.Security.Permissions;

namespace C1.Web.Dalveno.Juice.WijFormDecorator
{
    [LicenseProvider]
    [ToolboxItem(true)]
    [TargetControlType(typeof(TextBox))]
    [ToolboxBitmap(typeof(WijTextbox), "Textbox.png")]
    public class WijTextbox : WidgetExtenderControlBase
    {
        public WijTextbox() : base("wijtextbox") { }
    }
}
