using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Juice.Framework;
using C1.Web.Dalveno.Juice;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijTooltip
{
    /// <summary>
    /// Extends a standard ASP.NET control.
    /// Used to add a tooltip to the target control.
    /// </summary>
    [ToolboxBitmap(typeof(WijTooltip), "Tooltip.png")]
    [WidgetEvent("hidden")]
    [LicenseProvider()]
    [ToolboxItem(true)]
    [TargetControlType(typeof(Control))]
    [WidgetEvent("showing")]
    [WidgetEvent("shown")]
    [WidgetEvent("hiding")]
    public class WijTooltip : WidgetExtenderControlBase
    {   
        /// <summary>
        /// Each complex option is created lazily by its getter, so reading a property never yields
        /// null even after it is set to null.
        /// </summary>
        private PositionSettings  _position;

        private Animation _animation;
        private Animation _showAnimation;
        private Animation _hideAnimation;
        private SlideAnimation _calloutAnimation;
        private ContentOption _content;
        private ContentOption _title;


        /// <summary>
        /// Initializes a new instance of the WijTooltip class.
        /// </summary>
        public WijTooltip()
            : base("wijtooltip")
        {
            // The constructor sets the tooltip's own defaults; the ShouldSerialize methods below
            // compare against these exact values, so a change here must be mirrored there.
            this.Position = new PositionSettings();
            // By default the tooltip's left-bottom corner is aligned with the target's right-top
            // corner, placing it above and to the right.
            this.Position.My = new Position { Left = HPosition.Left, Top = VPosition.Bottom };
            this.Position.At = new Position { Left = HPosition.Right, Top = VPosition.Top };
            this.Position.Offset = new Offset();
            // Flip on both axes lets the tooltip move to the opposite side when it would overflow
            // the window.
            this.Position.Collision = new Collision { Left = CollisionMode.Flip, Top = CollisionMode.Flip};

            // These values (fade, 400 ms, Swing, no extra options) are the baseline that
            // ShouldSerializeAnimation treats as unchanged.
            this.Animation = new Animation 
            { 
                Animated = new AnimatedOption{Effect = "fade"},
                Duration = 400,
                Easing = Easing.Swing,
                Option = new Dictionary<string, string> { }
            };
            // Only the effect is set here, so Duration, Easing and Option keep whatever defaults
            // Animation supplies.
            ShowAnimation = new Animation { Animated = new AnimatedOption { Effect = "fade" } };
            HideAnimation = new Animation { Animated = new AnimatedOption { Effect = "fade" } };
            // The callout defaults come from SlideAnimation itself;
            // ShouldSerializeCalloutAnimation assumes they are enabled, 400 ms and Swing.
            CalloutAnimation = new SlideAnimation();
        }

        /// <summary>
        /// A javascript function or string that determines displayed content for the tooltip.If this option set to custom function,
        /// in the callback you can use this keyword to refer to the current tooltip element.
        /// If this option return null or undefined, the normal title attribute will display.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [C1Description("C1ToolTip.Content")]
        [WidgetOption("content")]
        [C1Category("Category.Behavior")]
        public ContentOption Content
        {
            // Created on first read so markup and designer code can set nested fields without
            // assigning the object first.
            get
            {
                if (_content == null)
                    _content = new ContentOption();
                return _content;
            }
            set { _content = value; }
        }

        /// <summary>
        /// A javascript function or string that determines displayed title for the tooltip.If this option set to custom function,
        /// in the callback you can use this keyword to refer to the current tooltip element.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [C1Category("Category.Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [C1Description("C1ToolTip.Title")]
        [WidgetOption("title")]
        public ContentOption Title
        {
            get
            {
                if (_title == null)
                    _title = new ContentOption();
                return _title;
            }
            set { _title = value; }
        }

        /// <summary>
        /// Sets the trigger when tooltip element closing.
        /// </summary>
        [WidgetOption("closeBehavior", CloseBehavior.Auto)]
        [C1Category("Category.Behavior")]
        [DefaultValue(CloseBehavior.Auto)]
        [C1Description("C1ToolTip.CloseBehavior")]
        public CloseBehavior CloseBehavior
        {
            get
            {
                // The fallback here must match the DefaultValue and WidgetOption defaults above,
                // or the designer and the page disagree on the default.
                return GetPropertyValue<CloseBehavior>("CloseBehavior", CloseBehavior.Auto);
            }
            set
            {
                SetPropertyValue<CloseBehavior>("CloseBehavior", value);
            }
        }

        /// <summary>
        /// Determines whether the tooltip element will follow the mouse during its opening.
        /// </summary>
        [WidgetOption("mouseTrailing", false)]
        [C1Description("C1ToolTip.MouseTrailing")]
        [C1Category("Category.Behavior")]
        [DefaultValue(false)]
        public bool MouseTrailing
        {
            get
            {
                return GetPropertyValue<bool>("MouseTrailing", false);
            }
            set
            {
                SetPropertyValue<bool>("MouseTrailing", value);
            }
        }

        /// <summary>
        /// Sets the method that triggers the initiation of bringing up the tooltip element.
        /// </summary>
        [C1Description("C1ToolTip.Triggers")]
        [WidgetOption("triggers", Trigger.Hover)]
        [C1Category("Category.Behavior")]
        [DefaultValue(Trigger.Hover)]
        public Trigger Triggers
        {
            get
            {
                return GetPropertyValue<Trigger>("Triggers", Trigger.Hover);
            }
            set
            {
                SetPropertyValue<Trigger>("Triggers", value);
            }
        }

        /// <summary>
        /// Gets or sets Position for tooltip element. The My field is the position of the "callout" and the At
        /// field is the position of the mouse pointer. You can specify values by using the direction names :
        /// ("left", "bottom right", "right top"). You can also specify exact pixel offsets from the direction,
        /// such as My: { up: 20, left: 15 }. You can mix and match direction names and pixel offsets,
        /// such as My: { left: "bottom", up: 2}. If you use the old syntax of specifying left and up, make sure to quote the property names.
        /// </summary>
        [NotifyParentProperty(true)]
        [C1Description("C1ToolTip.Position")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [C1Category("Category.Appearance")]
        [WidgetOption("position")]
        public PositionSettings Position
        {
            get
            {
                // A PositionSettings created here has its own defaults, not the
                // left-bottom/right-top ones the constructor sets.
                if (_position == null)
                    _position = new PositionSettings();
                return _position;
            }
            set { _position = value; }
        }

        /// <summary>
        /// Determines whether to show a call out for the tooltip.
        /// </summary>
        [C1Category("Category.Appearance")]
        [DefaultValue(true)]
        [C1Description("C1ToolTip.ShowCallout")]
        [WidgetOption("showCallout", true)]
        public bool ShowCallout
        {
            get
            {
                return GetPropertyValue<bool>("ShowCallout", true);
            }
            set
            {
                SetPropertyValue<bool>("ShowCallout", value);
            }

        }

        /// <summary>
        /// Gets or sets the settings for controlling the animation in case of showing and hiding operations.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [C1Category("Category.Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [C1Description("C1ToolTip.Animation")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [WidgetOption("animation")]
        public Animation Animation
        {
            get
            {
                if (_animation == null)
                    _animation = new Animation();
                return _animation;
            }
            set { _animation = value; }
        }

        /// <summary>
        /// Controls the animation of bringing up the tooltip.
        /// You can still use "animation" option to control both the showing and hiding animation, but when "showAnimation" option is set,
        /// it will take the priority.
        /// </summary>
        [WidgetOption("showAnimation")]
        [C1Category("Category.Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [C1Description("C1ToolTip.ShowAnimation")]
        public Animation ShowAnimation
        {
            get
            {
                if (_showAnimation == null)
                    _showAnimation = new Animation();
                return _showAnimation;
            }
            set { _showAnimation = value; }
        }

        /// <summary>
        /// Controls the animation of closing the tooltip.
        /// You can still use "animation" option to control both the showing and hiding animation, but when "hideAnimation" option is set, 
        /// it will take the priority.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [C1Description("C1ToolTip.HideAnimation")]
        [WidgetOption("hideAnimation")]
        [C1Category("Category.Behavior")]
        public Animation HideAnimation
        {
            get
            {
                if (_hideAnimation == null)
                    _hideAnimation = new Animation();
                return _hideAnimation;
            }
            set { _hideAnimation = value; }
        }


        /// <summary>
        /// The number of milliseconds to wait before showing the tooltip element.
        /// </summary>
        [DefaultValue(200)]
        [C1Category("Category.Behavior")]
        [WidgetOption("showDelay", 200)]
        [C1Description("C1ToolTip.ShowDelay")]
        public int ShowDelay
        {
            get
            {
                // Value is in milliseconds; 200 must stay equal to the DefaultValue and
                // WidgetOption arguments.
                return GetPropertyValue<int>("ShowDelay", 200);
            }
            set
            {
                SetPropertyValue<int>("ShowDelay", value);
            }
        }

        /// <summary>
        /// The number of milliseconds to wait before hiding the tooltip element.
        /// </summary>
        [WidgetOption("hideDelay", 200)]
        [DefaultValue(200)]
        [C1Category("Category.Behavior")]
        [C1Description("C1ToolTip.HideDelay")]
        public int HideDelay
        {
            get
            {
                return GetPropertyValue<int>("HideDelay", 200);
            }
            set
            {
                SetPropertyValue<int>("HideDelay", value);
            }
        }

        /// <summary>
        /// Controls the slide animation to move the callout.
        /// </summary>
        [WidgetOption("calloutAnimation")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [C1Category("Category.Behavior")]
        [C1Description("C1ToolTip.CalloutAnimation")]
        public SlideAnimation CalloutAnimation
        {
            get
            {
                if (_calloutAnimation == null)
                    _calloutAnimation = new SlideAnimation();
                return _calloutAnimation;
            }
            set { _calloutAnimation = value; }
        }
        
        /// <summary>
        /// Determines whether to fill the callout up with content.
        /// </summary>
        [DefaultValue(false)]
        [WidgetOption("calloutFilled", false)]
        [C1Description("C1ToolTip.CalloutFilled")]
        [C1Category("Category.Appearance")]
        public bool CalloutFilled
        {
            get
            {
                return GetPropertyValue<bool>("CalloutFilled", false);
            }
            set
            {
                SetPropertyValue<bool>("CalloutFilled", value);
            }
        }


        /// <summary>
        /// Determines whether set the tooltip as a modal.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("modal", false)]
        [DefaultValue(false)]
        [C1Description("C1ToolTip.Modal")]
        public bool Modal
        {
            get
            {
                return GetPropertyValue<bool>("Modal", false);
            }
            set
            {
                SetPropertyValue<bool>("Modal", value);
            }
        }

        /// <summary>
        /// If tooltips are in the same group and a second tooltip is opened, all other 
        /// tooltips in the same group will be closed.
        /// </summary>
        [C1Category("Category.Behavior")]
        [C1Description("C1ToolTip.Group")]
        [DefaultValue("")]
        [WidgetOption("group", "")]
        public string Group
        {
            get
            {
                // An empty string means the tooltip belongs to no group.
                return GetPropertyValue<string>("Group", "");
            }
            set
            {
                SetPropertyValue<string>("Group", value);
            }
        }

        #region persistence

        /// <summary>
        /// Called by the designer by naming convention; true means Position differs from the
        /// constructor defaults and must be written to markup.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePosition()
        {
            // Every field the constructor sets is compared here, so adding a default field needs a
            // matching check or edits to it are lost.
            return ((Position.My.Left != HPosition.Left) || (Position.My.Top != VPosition.Bottom) || (Position.At.Left != HPosition.Right)
            || ((Position.At.Top != VPosition.Top) || (Position.Collision.Left != CollisionMode.Flip) || (Position.Collision.Top != CollisionMode.Flip)
            || (Position.Offset.Left != 0) || (Position.Offset.Top != 0)));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeAnimation()
        {
            // Compares with the constructor's Animation defaults; a change to Option entries alone
            // is caught by Count, not by values.
            return (Animation.Animated.Disabled != false || Animation.Animated.Effect != "fade" || Animation.Duration != 400
                || (Animation.Easing != Easing.Swing) || ( Animation.Option.Count != 0));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowAnimation()
        {
            // Uses the same baseline as Animation, although the constructor sets only the effect
            // for ShowAnimation, so the two may not line up.
            return (ShowAnimation.Animated.Disabled != false || ShowAnimation.Animated.Effect != "fade" || ShowAnimation.Duration != 400
                || (ShowAnimation.Easing != Easing.Swing) || (ShowAnimation.Option.Count != 0));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeHideAnimation()
        {
            return (HideAnimation.Animated.Disabled != false || HideAnimation.Animated.Effect != "fade" || HideAnimation.Duration != 400
                || (HideAnimation.Easing != Easing.Swing) || (HideAnimation.Option.Count != 0));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeCalloutAnimation()
        {
            // CalloutAnimation has no effect name, so only Disabled, Duration and Easing decide
            // whether it is persisted.
            return (CalloutAnimation.Disabled != false || CalloutAnimation.Duration != 400
                || (CalloutAnimation.Easing != Easing.Swing));
        }



        #endregion persistence
    }
}
