using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using C1.Web.Dalveno.Juice.Localization;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;
using System.Web.UI;
using System.ComponentModel.Design;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Provides animate settings.
	/// </summary>
	public class Animation : Settings, IJsonSerializable
	{
		 /// <summary>
		 /// Option and Animated live in fields rather than Props, so CopyFrom and Clone do not
		 /// carry them over.
		 /// </summary>
		 private Dictionary<string, string> _options;
        private AnimatedOption _animated;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Animation"/> class.
        /// </summary>
        public Animation()
		{
            // The constructor assigns through the setters, so Duration and Easing are stored
            // explicitly even though they equal their defaults, and TestPropertyValue sees them as
            // set.
            Animated = new AnimatedOption();
			// Init the default options.
			Duration = 400;
			Easing = Easing.Swing;
			Option = new Dictionary<string, string>();
		}

        /// <summary>
        /// A value indicates hide animation. 
        /// </summary>
        [WidgetOption("animated")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [C1Description("Animation.Animated")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AnimatedOption Animated
        {
            get
            {
                // Assigning null to Animated is allowed; the next read replaces it with a fresh
                // default instance.
                if (_animated == null)
                {
                    _animated = new AnimatedOption();
                }
                return _animated;
            }
            set
            {
                _animated = value;
            }
        }

		/// <summary>
		/// The duration.
		/// </summary>
		[C1Description("Animation.Duration")]
		[WidgetOption("duration")]
		[DefaultValue(400)]
        [NotifyParentProperty(true)]
		public int Duration
		{
			get
			{
				return GetPropertyValue("Duration", 400);
			}
			set
			{
				SetPropertyValue("Duration", value);
			}
		}

        /// <summary>
        /// Determines the way to animate the change.
        /// </summary>
        [DefaultValue(Easing.Swing)]
        [WidgetOption("easing")]
        [C1Description("Animation.Easing")]
        [NotifyParentProperty(true)]
		public Easing Easing
		{
			get
			{
				return GetPropertyValue("Easing", Easing.Swing);
			}
			set
			{
				SetPropertyValue("Easing", value);
			}
		}

        /// <summary>
        /// Another options for animate.
        /// <para><b>See jQuery for more information.</b></para>
        /// </summary>
        [C1Description("Animation.Option")]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [WidgetOption("option")]
        [NotifyParentProperty(true)]
        public Dictionary<string, string> Option
        {
            get
            {
                if (_options == null)
                {
                    _options = new Dictionary<string, string>();
                }
                return _options;
            }
            set
            {
                _options = value;
            }
        }

        /// <summary>
        /// Determines a value if the animate properties should be rendered.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeAnimated()
        {
            // True when the animation is disabled or its effect differs from the default "slide".
            return Animated.Disabled || Animated.Effect != "slide";
        }

        /// <summary>
        /// Determines a value if the option properties should be rendered.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeOption()
        {
            return Option.Count > 0;
        }     
	}

    #region Animated Option

    /// <summary>
    /// Determines animate settings.
    /// </summary>
    public class AnimatedOption : Settings, ICustomOptionType, IJsonEmptiable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:AnimatedOption"/> class.
        /// </summary>
        public AnimatedOption()
        {
            // Stored explicitly, so TestPropertyValue("Effect", "slide") is true on a new
            // instance.
            Effect = "slide";
        }

        /// <summary>
        /// Whether animate should be used.
        /// </summary>
        [C1Description("Animation.Disabled")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool Disabled
        {
            get
            {
                return GetPropertyValue("Disabled", false);
            }
            set
            {
                SetPropertyValue("Disabled", value);
            }
        }

        /// <summary>
        /// Animation effect.
        /// </summary>
        [DefaultValue("slide")]
        [C1Description("Animation.Effect")]
        [NotifyParentProperty(true)]
        public string Effect
        {
            get
            {
                return GetPropertyValue("Effect", "slide");
            }
            set
            {
                SetPropertyValue("Effect", value);
            }
        }

        /// <summary>
        /// The client gets false when disabled, otherwise the effect name, e.g. "slide".
        /// </summary>
        object ICustomOptionType.SerializeValue()
        {
            if (Disabled)
            {
                return false;
            }

            return Effect;
        }

        /// <summary>
        /// Returns a localized description of the animation settings.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> describing the animation settings.
        /// </returns>
        public override string ToString()
        {
            if (Disabled)
            {
                return C1Localizer.GetString("Animation.AnimationDisabled", "Animation disabled.");
            }
            return string.Format(C1Localizer.GetString("Animation.EffectNameFormat", "Effect: {0}"), Effect);
        }

        protected internal bool ShouldSerialize()
        {
            // True only when the settings differ from the defaults; IsEmpty is its inverse, so
            // default settings count as empty JSON.
            return Disabled || Effect != "slide";
        }

        bool IJsonEmptiable.IsEmpty
        {
            get
            {
                return !ShouldSerialize();
            }
        }
    }

    #endregion

    #region Blind Option
    /// <summary>
    /// Represents settings of the blind animation.
    /// </summary>
    [Serializable]
    [PersistChildren(false)]
    [ParseChildren(true)]
    public class BlindOption : Settings, IJsonSerializable
    {
        /// <summary>
        /// A value indicates if the animation should be blind.
        /// The default value is: true.
        /// </summary>
        [WidgetOption("blind")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        public bool Blind
        {
            // All three defaults live in the getters; a new instance holds no entries.
            get { return GetPropertyValue<bool>("Blind", true); }
            set { SetPropertyValue<bool>("Blind", value); }
        }

        /// <summary>
        /// A value indicates if the animation should be fade.
        /// The default value is: true.
        /// </summary>
        [WidgetOption("fade")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        public bool Fade
        {
            get { return GetPropertyValue<bool>("Fade", true); }
            set { SetPropertyValue<bool>("Fade", value); }
        }


        /// <summary>
        /// Gets or sets a value indicating the animation duration.
        /// The default value is: 400.
        /// </summary>
        [WidgetOption("duration")]
        [DefaultValue(400)]
        [NotifyParentProperty(true)]
        public int Duration
        {
            get { return GetPropertyValue<int>("Duration", 400); }
            set { SetPropertyValue<int>("Duration", value); }
        }

    }
    #endregion
}
