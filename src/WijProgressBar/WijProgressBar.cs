using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using C1.Web.Dalveno.Juice.Localization;
using C1.Web.Dalveno.Juice.WijList;
using Juice;
using Juice.Framework;

namespace C1.Web.Dalveno.Juice.WijProgressBar
{
    /// <summary>
    /// Widget extender for wijprogressbar.
    /// </summary>
    [TargetControlType(typeof(System.Web.UI.WebControls.Panel))]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(WijProgressBar), "ProgressBar.png")]
    [WidgetEvent("progressChanging")]
    [WidgetEvent("beforeProgressChanging")]
    [WidgetEvent("progressChanged")]
    public class WijProgressBar : WidgetExtenderControlBase
    {
        /// <summary>
        /// Recreated by the getter whenever it is null, so AnimationOptions never returns null.
        /// </summary>
        private SlideAnimation _animationOptions;


        /// <summary>
        /// Initializes a new instance of the <see cref="WijProgressBar"/> class.
        /// </summary>
        public WijProgressBar()
            : base("wijprogressbar")
        {
            // Created up front so the expandable designer editor and
            // ShouldSerializeAnimationOptions can read its members immediately.
            AnimationOptions = new SlideAnimation();
        }

        /// <summary>
        /// A value specifies the alignment of the label in wijprogressbar widget.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("labelAlign", LabelAlign.Center)]
        [DefaultValue(LabelAlign.Center)]
        [C1Description("C1ProgressBar.LabelAlign")]
        public LabelAlign LabelAlign
        {
            get
            {
                return GetPropertyValue("LabelAlign", LabelAlign.Center);
            }
            set
            {
                SetPropertyValue("LabelAlign", value);
            }
        }
        /// <summary>
        /// A number value that represents the current value of wijprogressbar.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("value", 0)]
        [DefaultValue(0)]
        [C1Description("C1ProgressBar.Value")]
        public int Value
        {
            get
            {
                // Nothing here keeps Value inside the MinValue to MaxValue range. Only the two
                // bounds are checked against each other.
                return GetPropertyValue("Value", 0);
            }
            set
            {
                SetPropertyValue("Value", value);
            }
        }
        /// <summary>
        /// A value specifies the direction of wijprogressbar indicator.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("fillDirection", FillDirection.East)]
        [DefaultValue(FillDirection.East)]
        [C1Description("C1ProgressBar.FillDirection")]
        public FillDirection FillDirection
        {
            get
            {
                return GetPropertyValue("FillDirection", FillDirection.East);
            }
            set
            {
                SetPropertyValue("FillDirection", value);
            }
        }
        /// <summary>
        /// A String value to format the label of wijprogressbar,the default is "{1}%".
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("labelFormatString", "{1}%")]
        [DefaultValue("{1}%")]
        [C1Description("C1ProgressBar.LabelFormatString")]
        public string LabelFormatString
        {
            get
            {
                // Format string passed to the widget as is. The default "{1}%" also appears in the
                // WidgetOption and DefaultValue attributes, and all three must agree.
                return GetPropertyValue("LabelFormatString", "{1}%");
            }
            set
            {
                SetPropertyValue("LabelFormatString", value);
            }
        }
        /// <summary>
        /// A number value that specifies the size to move the progress bar indicator when the user clicks on the widget and the clickToUpdate property is true.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("indicatorIncrement", 1)]
        [DefaultValue(1)]
        [C1Description("C1ProgressBar.IndicatorIncrement")]
        public int IndicatorIncrement
        {
            get
            {
                // Step used by the widget for click-to-update, in the same units as Value.
                return GetPropertyValue("IndicatorIncrement", 1);
            }
            set
            {
                SetPropertyValue("IndicatorIncrement", value);
            }
        }
        /// <summary>
        /// A String value that specify the URL of a background image of the progress indicator inside the wijprogressbar widget.
        /// </summary>
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        [C1Category("Category.Appearance")]
        [WidgetOption("indicatorImage", "")]
        [DefaultValue("")]
        [C1Description("C1ProgressBar.IndicatorImage")]
        public string IndicatorImage
        {
            get
            {
                return GetPropertyValue("IndicatorImage", "");
            }
            set
            {
                SetPropertyValue("IndicatorImage", value);
            }
        }
        /// <summary>
        /// A number value that specify the delay of animation in miliseconds.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("animationDelay", 0)]
        [DefaultValue(0)]
        [C1Description("C1ProgressBar.AnimationDelay")]
        public int AnimationDelay
        {
            get
            {
                return GetPropertyValue("AnimationDelay", 0);
            }
            set
            {
                SetPropertyValue("AnimationDelay", value);
            }
        }
        /// <summary>
        /// A value indicates that set the animation options for indicator change animation.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("animationOptions")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("C1ProgressBar.AnimationOptions")]
        public SlideAnimation AnimationOptions
        {
            get
            {
                if (_animationOptions == null)
                {
                    _animationOptions = new SlideAnimation();
                }
                return _animationOptions;
            }
            set
            {
                _animationOptions = value;
            }
        }
        /// <summary>
        /// Persists AnimationOptions only when it differs from not disabled, 400 ms duration and
        /// swing easing.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeAnimationOptions()
        {
            return AnimationOptions.Disabled != false || AnimationOptions.Duration != 400 || AnimationOptions.Easing != Easing.Swing;
        }
        /// <summary>
        /// A number value that specifies the maximum value the widget can represent.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("maxValue", 100)]
        [DefaultValue(100)]
        [C1Description("C1ProgressBar.MaximumValue")]
        public int MaxValue
        {
            // The setter checks only a MinValue that was given, so markup may set the bounds in
            // either order: MinValue 200 then MaxValue 300 is accepted.
            set
            {
                // The test is strictly less-than, so MaxValue equal to MinValue is accepted. For
                // example, 10 and 10 pass.
                if (value < GetPropertyValue("MinValue", int.MinValue))
                {
                    throw new Exception("MaxValue of WijProgressBar can't be less than or equal to MinValue");
                }

                SetPropertyValue("MaxValue", value);
            }
            get
            {
                return GetPropertyValue("MaxValue", 100);
            }
        }
        /// <summary>
        /// A number value that specifies the minumum value the widget can represent. 
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("minValue", 0)]
        [DefaultValue(0)]
        [C1Description("C1ProgressBar.MinimumValue")]
        public int MinValue
        {
            // Mirrors the MaxValue check against a MaxValue that was given, so the bounds may be
            // set in either order.
            set
            {
                // Strict greater-than, so MinValue equal to MaxValue does not throw.
                if (value > GetPropertyValue("MaxValue", int.MaxValue))
                {
                    throw new Exception("MinValue of WijProgressBar can't be more than or equal to MaxValue");
                }
                SetPropertyValue("MinValue", value);
            }
            get
            {
                return GetPropertyValue("MinValue", 0);
            }
        }
        /// <summary>
        /// A string value to format tooltip of widget.the default is "{1}%".
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("toolTipFormatString", "{1}%")]
        [DefaultValue("{1}%")]
        [C1Description("C1ProgressBar.ToolTip")]
        public string ToolTip
        {
            get
            {
                // Stored under the key "ToolTip" but sent to the widget as "toolTipFormatString".
                // Its default "{1}%" is the same as the label format's.
                return GetPropertyValue("ToolTip", "{1}%");
            }
            set
            {
                SetPropertyValue("ToolTip", value);
            }
        }


    }
}
