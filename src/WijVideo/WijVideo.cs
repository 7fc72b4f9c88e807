using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using C1.Web.Dalveno.Juice;
using System.Drawing;

namespace C1.Web.Dalveno.Juice.WijVideo
{
    /// <summary>
    /// Provide an interactive and attractive video for web site.
    /// </summary>
    [TargetControlType(typeof(Panel))]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(WijVideo), "C1Video.png")]
    public class WijVideo : WidgetExtenderControlBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WijVideo"
        /// /> class.
        /// </summary>
        public WijVideo()
            : base("wijvideo")
        {
        }


    }
}
