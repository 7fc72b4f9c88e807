using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Localization;
using Juice;
using Juice.Framework;
using System.Web.UI.Design;

namespace C1.Web.Dalveno.Juice.WijMenu
{
    /// <summary>
    /// Widget extender for wijmenu.
    /// </summary>
    [TargetControlType(typeof(System.Web.UI.WebControls.Panel))]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(WijMenu), "Menu.png")]
    [LicenseProvider]
    [WidgetEvent("focus")]
    [WidgetEvent("select")]
    [WidgetEvent("blur")]
    public class WijMenu : WidgetExtenderControlBase
    {
        /// <summary>
        /// Each backing field below is lazily recreated by its getter, so assigning null to a
        /// property only resets it to a fresh default object.
        /// </summary>
        private PositionSettings _positionSettings;
        private Animation _animation;
        private Animation _showAnimation;
        private Animation _hideAnimation;
        private SlideAnimation _slidingAnimation;


        /// <summary>
        /// Initializes a new instance of the <see cref="WijMenu"/> class.
        /// </summary>
        public WijMenu()
            : base("wijmenu")
        {
            // Every sub-object is built up front so the designer's expandable editors and the
            // ShouldSerialize checks can read nested members without null checks.
            Position = new PositionSettings();
            Animation = new Animation();
            ShowAnimation = new Animation();
            // Show animation defaults to the "slide" effect. ShouldSerializeShowAnimation treats
            // "slide" as the unchanged value, so the two must stay in step.
            ShowAnimation.Animated = new AnimatedOption()
            {
                Effect = "slide"
            };
            HideAnimation = new Animation();
            // Hide animation defaults to "fade", which is the value ShouldSerializeHideAnimation
            // compares against. Change both together.
            HideAnimation.Animated = new AnimatedOption()
            {
                Effect = "fade"
            };
            // The sliding animation is only used by the widget when Mode is slide, but it is
            // always created so the designer can edit it.
            SlidingAnimation = new SlideAnimation();
        }

        /// <summary>
        /// A string value for the upper menus that specifies the menu(s) associated with a link that will open the menu.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("trigger", "")]
        [DefaultValue("")]
        [C1Description("C1Menu.Trigger")]
        public string Trigger
        {
            get
            {
                return GetPropertyValue("Trigger", "");
            }
            set
            {
                SetPropertyValue("Trigger", value);
            }
        }
        /// <summary>
        /// A value for the templates in the top menu specifies the event used to open the menu.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("triggerEvent", TriggerEvent.Click)]
        [DefaultValue(TriggerEvent.Click)]
        [C1Description("C1Menu.TriggerEvent")]
        public TriggerEvent TriggerEvent
        {
            get
            {
                return GetPropertyValue("TriggerEvent", TriggerEvent.Click);
            }
            set
            {
                SetPropertyValue("TriggerEvent", value);
            }
        }
        /// <summary>
        /// A value defines how to position the flyout menu. A position object for top level menus might look like the one in the following example.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("position")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("C1Menu.Position")]
        public PositionSettings Position
        {
            get
            {
                // Lazy creation guarantees a non-null object even after a caller assigns null
                // through the setter.
                if (_positionSettings == null)
                {
                    _positionSettings = new PositionSettings();
                }
                return _positionSettings;
            }
            set
            {
                _positionSettings = value;
            }
        }
        /// <summary>
        /// Designer hook. Position is written to markup only when some corner, collision mode or
        /// offset differs from Left/Top, Flip and 0. For example, an Offset.Left of 5 alone is
        /// enough to persist it.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializePosition()
        {
            // Each comparison here names the baseline value. If PositionSettings gets a new
            // member, add it here too or edits to it will not be saved.
            return Position.At.Left != HPosition.Left || Position.At.Top != VPosition.Top
                || Position.My.Left != HPosition.Left || Position.My.Top != VPosition.Top
                || Position.Collision.Left != CollisionMode.Flip || Position.Collision.Top != CollisionMode.Flip || Position.Offset.Left != 0 || Position.Offset.Top != 0;
        }
        /// <summary>
        /// A value defines the menus showing/hiding animation. The showAnimation setting will be used to display the sub-menu on top, the hideAnimation is for the menu you're hiding when showing the sub-menu on top; the sliding animation will slide your submenu whilst still within the same animation container.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("animation")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("C1Menu.Animation")]
        public Animation Animation
        {
            get
            {
                if (_animation == null)
                {
                    _animation = new Animation();
                }
                return _animation;
            }
            set
            {
                _animation = value;
            }
        }
        /// <summary>
        /// A value defines the showAnimation setting will be used to display the sub-menu on top, the hideAnimation is for the menu you're hiding when showing the sub-menu on top.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("showAnimation")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("C1Menu.ShowAnimation")]
        public Animation ShowAnimation
        {
            get
            {
                if (_showAnimation == null)
                {
                    _showAnimation = new Animation();
                }
                return _showAnimation;
            }
            set
            {
                _showAnimation = value;
            }
        }
        /// <summary>
        /// A value defines the hideAnimation setting will be used to display the sub-menu on top, the showAnimation is for the menu you're hiding when showing the sub-menu on top.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("hideAnimation")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("C1Menu.HideAnimation")]
        public Animation HideAnimation
        {
            get
            {
                if (_hideAnimation == null)
                {
                    _hideAnimation = new Animation();
                }
                return _hideAnimation;
            }
            set
            {
                _hideAnimation = value;
            }
        }
        /// <summary>
        /// A value only works when mode is set to slide, defines the sliding animation. the sliding animation will slide your submenu whilst still within the same animation container.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("slideAnimation")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("C1Menu.SlidingAnimation")]
        public SlideAnimation SlidingAnimation
        {
            get
            {
                if (_slidingAnimation == null)
                {
                    _slidingAnimation = new SlideAnimation();
                }
                return _slidingAnimation;
            }
            set
            {
                _slidingAnimation = value;
            }
        }
        /// <summary>
        /// Persists Animation only when it differs from the baseline: not disabled, effect "slide",
        /// 400 ms, swing easing and no extra options.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeAnimation()
        {
            return Animation.Animated.Disabled != false || Animation.Animated.Effect != "slide" || Animation.Duration != 400 || Animation.Option.Count != 0 || Animation.Easing != Easing.Swing;
        }
        /// <summary>
        /// Same baseline as Animation, with "slide" as the unchanged effect. This matches what the
        /// constructor assigns.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeShowAnimation()
        {
            return ShowAnimation.Animated.Disabled != false || ShowAnimation.Animated.Effect != "slide" || ShowAnimation.Duration != 400 || ShowAnimation.Easing != Easing.Swing || ShowAnimation.Option.Count != 0;
        }
        /// <summary>
        /// The unchanged effect here is "fade", not "slide", because the constructor gives the hide
        /// animation a fade.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeHideAnimation()
        {
            return HideAnimation.Animated.Disabled != false || HideAnimation.Animated.Effect != "fade" || HideAnimation.Duration != 400 || HideAnimation.Easing != Easing.Swing || HideAnimation.Option.Count != 0;
        }
        /// <summary>
        /// SlideAnimation has no effect or option list, so only the disabled flag, duration and
        /// easing decide whether it is persisted.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeSlidingAnimation()
        {
            return SlidingAnimation.Disabled != false || SlidingAnimation.Duration != 400 || SlidingAnimation.Easing != Easing.Swing;
        }
        /// <summary>
        /// A value indicates the display mode of submenus. noFlyout mode will expand submenus inline, slide mode will slide the submenus in, and the flyOut mode will overlay the submenus on top of the content below.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("mode", MenuMode.Flyout)]
        [DefaultValue(MenuMode.Flyout)]
        [C1Description("C1Menu.Mode")]
        public MenuMode Mode
        {
            get
            {
                // Flyout is the default mode. SlidingAnimation is only relevant when the mode is
                // slide.
                return GetPropertyValue("Mode", MenuMode.Flyout);
            }
            set
            {
                SetPropertyValue("Mode", value);
            }
        }
        /// <summary>
        /// A value indicates the layout direction of submenu. The value can be horizontal which would display the submenus horizontally and vertical which would display the submenus vertically.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("orientation", Orientation.Horizontal)]
        [DefaultValue(Orientation.Horizontal)]
        [C1Description("C1Menu.Orientation")]
        public Orientation Orientation
        {
            get
            {
                return GetPropertyValue("Orientation", Orientation.Horizontal);
            }
            set
            {
                SetPropertyValue("Orientation", value);
            }
        }
        /// <summary>
        /// A value indicates the maximum height of the menu when the height would overflow.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("maxHeight", 200)]
        [DefaultValue(200)]
        [C1Description("C1Menu.MaxHeight")]
        public int MaxHeight
        {
            get
            {
                // Height limit applied by the widget when the menu would overflow. The fallback of
                // 200 matches the declared default.
                return GetPropertyValue("MaxHeight", 200);
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("Value", " 'Value' should not be less than 0.");
                }
                else
                {
                    SetPropertyValue("MaxHeight", value);
                }
            }
        }
        /// <summary>
        /// A value indicates whether to append the back link markup to submenus.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("backLink", true)]
        [DefaultValue(true)]
        [C1Description("C1Menu.BackLink")]
        public bool BackLink
        {
            get
            {
                return GetPropertyValue("BackLink", true);
            }
            set
            {
                SetPropertyValue("BackLink", value);
            }
        }
        /// <summary>
        /// A string value indicates the text of back link.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("backLinkText", "Back")]
        [DefaultValue("Back")]
        [C1Description("C1Menu.BackLinkText")]
        public string BackLinkText
        {
            get
            {
                // Shown only when BackLink is true.
                return GetPropertyValue("BackLinkText", "Back");
            }
            set
            {
                SetPropertyValue("BackLinkText", value);
            }
        }
        /// <summary>
        /// A string value indicates the text of UP link on the sub menus.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("topLinkText", "All")]
        [DefaultValue("All")]
        [C1Description("C1Menu.TopLinkText")]
        public string TopLinkText
        {
            get
            {
                return GetPropertyValue("TopLinkText", "All");
            }
            set
            {
                SetPropertyValue("TopLinkText", value);
            }
        }
        /// <summary>
        /// A value indicates the default text of breadCrumb.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("crumbDefaultText", "Choose an option")]
        [DefaultValue("Choose an option")]
        [C1Description("C1Menu.CrumbDefaultText")]
        public string CrumbDefaultText
        {
            get
            {
                return GetPropertyValue("CrumbDefaultText", "Choose an option");
            }
            set
            {
                SetPropertyValue("CrumbDefaultText", value);
            }
        }
        /// <summary>
        /// A milliseconds value of Delay option for the two buttons inside of the top level menu (flyout menu only). defines the distance from the mouse that triggers the advanced position for sub-menus.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("showDelay", 400)]
        [DefaultValue(400)]
        [C1Description("C1Menu.ShowDelay")]
        public int ShowDelay
        {
            get
            {
                // Delay in milliseconds. The fallback of 400 must match the WidgetOption and
                // DefaultValue attributes so an unset delay is not written out.
                return GetPropertyValue("ShowDelay", 400);
            }
            set
            {
                SetPropertyValue("ShowDelay", value);
            }
        }
        /// <summary>
        /// A milliseconds value of Delay option for the two buttons inside of the top level menu (flyout menu only), defines the distance from the mouse that triggers the advanced position for sub-menus.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("hideDelay", 400)]
        [DefaultValue(400)]
        [C1Description("C1Menu.HideDelay")]
        public int HideDelay
        {
            get
            {
                // Delay in milliseconds. It defaults to the same 400 as ShowDelay.
                return GetPropertyValue("HideDelay", 400);
            }
            set
            {
                SetPropertyValue("HideDelay", value);
            }
        }
    }
}
