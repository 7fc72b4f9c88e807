using Juice.Framework;
using System.ComponentModel;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Represent the animation used when sliding.
	/// </summary>
    public class SlideAnimation : Settings, Juice.Base.IJsonSerializable
    {
		/// <summary>
		/// Gets or sets the duration of the animation.
		/// </summary>
		[WidgetOption("duration", 400)]
		[C1Description("SlideAnimation.Duration")]
		[DefaultValue(400)]
		[NotifyParentProperty(true)]
		public int Duration
        {
			// The fallback of 400 must stay equal to both the WidgetOption and DefaultValue
			// values.
			get { return GetPropertyValue<int>("Duration", 400); }
			set { SetPropertyValue<int>("Duration", value); }
		}

		/// <summary>
		/// Gets or sets the easing function to be used for the animation.
		/// </summary>
		[WidgetOption("easing", C1.Web.Dalveno.Juice.Easing.Swing)]
		[C1Description("SlideAnimation.Easing")]
		[DefaultValue(C1.Web.Dalveno.Juice.Easing.Swing)]
		[NotifyParentProperty(true)]
		public Easing Easing
        {
			// Swing is Easing value 2, because Linear starts the list at 1.
			get { return GetPropertyValue<Easing>("Easing", C1.Web.Dalveno.Juice.Easing.Swing); }
			set { SetPropertyValue<Easing>("Easing", value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the animation is disabled.
		/// </summary>
		[WidgetOption("disabled", false)]
		[C1Description("SlideAnimation.Disabled")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Disabled
        {
			// False by default, so the slide animation runs unless this is set.
			get { return GetPropertyValue<bool>("Disabled", false); }
			set { SetPropertyValue<bool>("Disabled", value); }
        }
    }
}
