using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using Juice.Framework;

namespace C1.Web.Dalveno.Juice.Popup
{
    /// <summary>
    /// Creates popup container based on several options.
    /// </summary>
    [TargetControlType(typeof(Panel))]
    [ToolboxItem(true)]
    public class PopupExtender : WidgetExtenderControlBase
    {
        /// <summary>
        /// Initializes a new instance of the PopupExtender class.
        /// </summary>
        public PopupExtender()
            : base("wijpopup")
        { 
        }

        /// <summary>
        /// Gets or sets a value indicating whether should take a control in the outermost stacking context.
        /// </summary>
        [DefaultValue(false)]
        [WidgetOption("ensureOutermost", false)]
        public bool EnsureOutermost
        {
            // Values are kept through the base property store; the fallbacks must match the
            // DefaultValue attributes.
            get
            {
                return GetPropertyValue<bool>("EnsureOutermost", false);
            }
            set
            {
                SetPropertyValue<bool>("EnsureOutermost", value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility effect. Possible valus are ShowEffect enum.
        /// </summary>
        [DefaultValue(ShowEffect.Show)]
        [WidgetOption("showEffect", ShowEffect.Show)]
        public ShowEffect ShowEffect
        {
            get
            {
                return GetPropertyValue<ShowEffect>("ShowEffect", ShowEffect.Show);
            }
            set
            {
                SetPropertyValue<ShowEffect>("ShowEffect", value);
            }
        }

        /// <summary>
        /// Gets or sets the speed of the show effect in milliseconds.
        /// </summary>
        [DefaultValue(300)]
        [WidgetOption("showDuration", 300)]
        public int ShowDuration
        {
            get
            {
                // Duration in milliseconds; default 300 must agree with the attributes.
                return GetPropertyValue<int>("ShowDuration", 300);
            }
            set
            {
                SetPropertyValue<int>("ShowDuration", value);
            }
        }

        /// <summary>
        /// Gets or sets the hiding effect. Possible values are HideEffect enum.
        /// </summary>
        [DefaultValue(HideEffect.Hide)]
        [WidgetOption("hideEffect", HideEffect.Hide)]
        public HideEffect HideEffect
        {
            get
            {
                return GetPropertyValue<HideEffect>("HideEffect", HideEffect.Hide);
            }
            set
            {
                SetPropertyValue<HideEffect>("HideEffect", value);
            }
        }
        /// <summary>
        /// Gets or sets the speed of hide effect in milliseconds.
        /// </summary>
        [DefaultValue(100)]
        [WidgetOption("hideDuration", 100)]
        public int HideDuration
        {
            get
            {
                // Hiding defaults to 100 ms, faster than the 300 ms show.
                return GetPropertyValue<int>("HideDuration", 100);
            }
            set
            {
                SetPropertyValue<int>("HideDuration", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether should hide the popup panel automatically when mouse moved out of the panel.
        /// </summary>
        [DefaultValue(false)]
        [WidgetOption("autoHide", false)]
        public bool AutoHide
        {
            get
            {
                return GetPropertyValue<bool>("AutoHide", false);
            }
            set
            {
                SetPropertyValue<bool>("AutoHide", value);
            }
        }
    }
}
