namespace C1.Web.Dalveno.Juice
{
    using global::Juice.Framework;
    using System.ComponentModel;

    /// <summary>
    /// Determines the appearance and options when user resizing the target element.
    /// </summary>
    public class ResizeSettings : Settings, Juice.Base.IJsonSerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResizeSettings"/> class.
        /// </summary>
        public ResizeSettings()
        {
            // Each value here repeats its property's getter fallback and DefaultValue. All three
            // must change together, or a default would look modified.
            AnimateDuration = 600;
            AnimateEasing = Easing.Swing;
            // A ratio of 1 keeps width equal to height, since the ratio is width divided by
            // height.
            AspectRatio = 1f;
            // The flag values combine to 0x02 | 0x04 | 0x20 = 0x26 (38). This is the same
            // combination used in the attribute and the getter.
            Handles = Compass.E | Compass.S | Compass.SE;
            MinHeight = 10;
            MinWidth = 10;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the element border with animation.  
        /// </summary>
        [WidgetOption("animated", false)]
        [Juice.Localization.C1Description("ResizeSettings.Animated")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool Animated
        {
            get { return GetPropertyValue<bool>("Animated", false); }
            set { SetPropertyValue<bool>("Animated", value); }
        }

        /// <summary>
        /// Indicates the duration of animate.
        /// </summary>
        [WidgetOption("animateDuration")]
        [Juice.Localization.C1Description("ResizeSettings.AnimateDuration")]
        [DefaultValue(600)]
        [NotifyParentProperty(true)]
        public int AnimateDuration
        {
            // The WidgetOption here gives no default value, unlike the other options in this
            // class.
            get { return GetPropertyValue<int>("AnimateDuration", 600); }
            set { SetPropertyValue<int>("AnimateDuration", value); }
        }

        /// <summary>
        /// Indicates which easing function to use for animating.
        /// </summary>
        [WidgetOption("animateEasing", Easing.Swing)]
        [Juice.Localization.C1Description("ResizeSettings.AnimateEasing")]
        [DefaultValue(Easing.Swing)]
        [NotifyParentProperty(true)]
        public Easing AnimateEasing
        {
            get { return GetPropertyValue<Easing>("AnimateEasing", Easing.Swing); }
            set { SetPropertyValue<Easing>("AnimateEasing", value); }
        }

        /// <summary>
        /// Indicates the aspect ratio that resizing should have. The ratio is width divided by height.
        /// </summary>
        [WidgetOption("aspectRatio", 1)]
        [Juice.Localization.C1Description("ResizeSettings.AspectRatio")]
        [DefaultValue(1f)]
        [NotifyParentProperty(true)]
        public float AspectRatio
        {
            // The fallback is the int literal 1, which converts to 1f and so matches
            // DefaultValue(1f).
            get { return GetPropertyValue<float>("AspectRatio", 1); }
            set { SetPropertyValue<float>("AspectRatio", value); }
        }

        /// <summary>
        /// Indicates whether to hide the handles except while resizing.  The handles "se", "sw", "ne", "nw" stay as long as the element is resizable.
        /// </summary>
        [WidgetOption("autoHide", false)]
        [Juice.Localization.C1Description("ResizeSettings.AutoHide")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool AutoHide
        {
            get { return GetPropertyValue<bool>("AutoHide", false); }
            set { SetPropertyValue<bool>("AutoHide", value); }
        }

        /// <summary>
        /// Indicates a semi-transparent helper element is shown for resizing.
        /// </summary>
        [WidgetOption("ghost", false)]
        [Juice.Localization.C1Description("ResizeSettings.Ghost")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool Ghost
        {
            get { return GetPropertyValue<bool>("Ghost", false); }
            set { SetPropertyValue<bool>("Ghost", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the resize handles.
        /// </summary>
        [WidgetOption("handles")]
        [Juice.Localization.C1Description("ResizeSettings.Handles")]
        [DefaultValue(Compass.E | Compass.S | Compass.SE)]
        [NotifyParentProperty(true)]
        public Compass Handles
        {
            // Handles is a flags value, so any mix of Compass members, including All, can be
            // stored.
            get { return GetPropertyValue<Compass>("Handles", Compass.E | Compass.S | Compass.SE); }
            set { SetPropertyValue<Compass>("Handles", value); }
        }

        /// <summary>
        /// Indicated class that will be added to wrapping helper element when resizing.
        /// </summary>
        [WidgetOption("helper", "")]
        [Juice.Localization.C1Description("ResizeSettings.Helper")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Helper
        {
            // An empty string is both the default and the value given in WidgetOption.
            get { return GetPropertyValue<string>("Helper", ""); }
            set { SetPropertyValue<string>("Helper", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the maximum height you can resize an element to, default(0) means no maximum.
        /// </summary>
        [WidgetOption("maxHeight", 0)]
        [Juice.Localization.C1Description("ResizeSettings.MaxHeight")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MaxHeight
        {
            // Zero means no maximum height, so the default puts no upper limit on resizing.
            get { return GetPropertyValue<int>("MaxHeight", 0); }
            set { SetPropertyValue<int>("MaxHeight", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the maximum width you can resize an element to, default(0) means no maximum.
        /// </summary>
        [WidgetOption("maxWidth", 0)]
        [Juice.Localization.C1Description("ResizeSettings.MaxWidth")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int MaxWidth
        {
            // Zero means no maximum width, so the default puts no upper limit on resizing.
            get { return GetPropertyValue<int>("MaxWidth", 0); }
            set { SetPropertyValue<int>("MaxWidth", value); }
        }

        /// <summary>
        /// Gets or sets a value indiciating the minimum height you can resize an element to.
        /// </summary>
        [WidgetOption("minHeight", 0)]
        [Juice.Localization.C1Description("ResizeSettings.MinHeight")]
        [DefaultValue(10)]
        [NotifyParentProperty(true)]
        public int MinHeight
        {
            // The fallback is 10 while WidgetOption lists 0. The getter and DefaultValue agree on
            // 10.
            get { return GetPropertyValue<int>("MinHeight", 10); }
            set { SetPropertyValue<int>("MinHeight", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the minimum width you can resize an element to.
        /// </summary>
        [WidgetOption("minWidth", 0)]
        [Juice.Localization.C1Description("ResizeSettings.MinWidth")]
        [DefaultValue(10)]
        [NotifyParentProperty(true)]
        public int MinWidth
        {
            // The fallback is 10 while WidgetOption lists 0. The getter and DefaultValue agree on
            // 10.
            get { return GetPropertyValue<int>("MinWidth", 10); }
            set { SetPropertyValue<int>("MinWidth", value); }
        }
    }
}
