namespace C1.Web.Dalveno.Juice.WijSplitter
{
	using System;
	using System.ComponentModel;
	using System.Web.UI.WebControls;
	using Base;
	using global::Juice.Framework;
	using Localization;

	/// <summary>
	/// Represents the settings used in the <see cref="WijSplitter"/> .
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public class SplitterPanel : Settings, IJsonSerializable
	{
		#region Options
		/// <summary>
		/// The min size of the panel, in pixels.
		/// </summary>
		[WidgetOption("minSize", 1)]
		[DefaultValue(1)]
		[C1Description("C1Splitter.MinSize")]
		[NotifyParentProperty(true)]
		public int MinSize
		{
			get
			{
				return GetPropertyValue<int>("MinSize", 1);
			}
			set
			{
				SetPropertyValue<int>("MinSize", value);
			}
		}

		/// <summary>
		/// Determines whether the content width is wider than the panel width, render a horizontal 
		/// scrollbar to let users view the whole content.
		/// Determines whether the content height is greater than the panel height, render a vertical 
		/// scrollbar to let users view the whole content.
		/// </summary>
		[WidgetOption("scrollBars", ScrollBars.Auto)]
		[DefaultValue(ScrollBars.Auto)]
		[C1Description("C1Splitter.ScrollBars")]
		[NotifyParentProperty(true)]
		public ScrollBars ScrollBars
		{
			get
			{
				return GetPropertyValue<ScrollBars>("ScrollBars", ScrollBars.Auto);
			}
			set
			{
				SetPropertyValue<ScrollBars>("ScrollBars", value);
			}
		}

		/// <summary>
		/// A value indicating whether the panel is collapsed or expanded.
		/// </summary>
		[WidgetOption("collapsed", false)]
		[DefaultValue(false)]
		[C1Description("C1Splitter.Collapsed")]
		[NotifyParentProperty(true)]
		public bool Collapsed
		{
			get
			{
				return GetPropertyValue<bool>("Collapsed", false);
			}
			set
			{
				// The event fires only on a real change, which keeps the splitter's mutual-expand
				// handlers from re-entering endlessly.
				if (Collapsed != value)
				{
					SetPropertyValue<bool>("Collapsed", value);
					// The old value is derived as the negation, valid only because the property is
					// a bool that actually changed.
					OnPropertyChanged("Collapsed", value, !value);
				}
			}
		}
		#endregion
		#region Event
		internal event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged(string propName, object newValue, object oldValue)
		{
			// Copying the delegate to a local would avoid a race if a handler were removed between
			// the check and the call.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propName, newValue, oldValue));
			}
		}
		#endregion
	}
	#region Internal Helper Classes
	internal class PropertyChangedEventArgs
	{
		public PropertyChangedEventArgs(string propertyName, object newValue, object oldValue)
		{
			PropertyName = propertyName;
			NewValue = newValue;
			OldValue = oldValue;
		}
		public string PropertyName { get; set; }
		public object NewValue { get; set; }
		public object OldValue { get; set; }
	}
	#endregion
}
