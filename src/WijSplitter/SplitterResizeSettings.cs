using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijSplitter
{
	/// <summary>
	/// Represents the settings used when the splitter splitting.
	/// </summary>
	public class SplitterResizeSettings : Settings, IJsonSerializable
	{
		#region Options
		private SlideAnimation _animation;

		/// <summary>
		/// A value indicating what effect to use when the spliter splitting.
		/// </summary>
		[WidgetOption("animationOptions")]
		[C1Description("C1Splitter.SplitterResizeSettings.AnimationOptions")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SlideAnimation AnimationOptions
		{
			get
			{
				// Created on first read, so callers such as ShouldSerializeAnimationOptions never
				// see null.
				return _animation ?? (_animation = new SlideAnimation());
			}
			set
			{
				_animation = value;
			}
		}

		/// <summary>
		/// The ghost effect is to create a "ghost" of the element, which users drag using 
		/// a helper. By default, the original element is hidden while being dragged.
		/// </summary>
		[WidgetOption("ghost", false)]
		[C1Description("C1Splitter.SplitterResizeSettings.Ghost")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Ghost
		{
			get
			{
				return GetPropertyValue<bool>("Ghost", false);
			}
			set
			{
				SetPropertyValue<bool>("Ghost", value);
			}
		}
		#endregion
		#region ShouldSerialize
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeAnimationOptions()
		{
			// 400 and Swing must match SlideAnimation's own defaults, or an untouched animation
			// would be serialized.
			return AnimationOptions.Disabled != false || AnimationOptions.Duration != 400 || AnimationOptions.Easing != Easing.Swing;
		}
		#endregion
	}
}
