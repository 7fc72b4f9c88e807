namespace C1.Web.Dalveno.Juice.WijSlider
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Base;
	using global::Juice.Framework;
	using Localization;
	using Orientation = C1.Web.Dalveno.Juice.Orientation;


	/// <summary>
	/// Represents a slider widget.
	/// </summary>
	[ToolboxBitmap(typeof(WijSlider), "Slider.png")]
	[TargetControlType(typeof(Panel))]
	[TargetControlType(typeof(TextBox))]
	[ToolboxItem(true)]
	[WidgetEvent("buttonMouseOut")]
	[WidgetEvent("buttonMouseDown")]
	[WidgetEvent("buttonMouseUp")]
	[WidgetEvent("buttonMouseOver")]
	[WidgetEvent("buttonClick")]
	public class WijSlider : WidgetExtenderControlBase
	{

		#region **Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WijSlider"/> class.
		/// </summary>
		public WijSlider()
			: base("wijslider")
		{
		}

		#endregion

		#region **properties

		/// <summary>
		/// Allow for graduated sliding instead of default direct sliding when user clicks on the range bar.
		/// </summary>
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Animate")]
		[DefaultValue(false)]
		[WidgetOption("animate", false)]
		public bool Animate
		{
			get
			{
				// The fallback passed here must match the DefaultValue attribute, or the designer
				// will persist a value it thinks is non-default.
				return GetPropertyValue<bool>("Animate", false);
			}
			set
			{
				SetPropertyValue<bool>("Animate", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the maximum value of the wijslider. 
		/// For a double-handled slider, you can drag the right handle to the wijslider's maximum value.
		/// </summary>
		[WidgetOption("max", (int)100)]
		[DefaultValue(100)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Max")]
		public int Max
		{
			get
			{
				// Max and Min are stored independently; nothing here keeps Min below Max, so any
				// ordering check is left to the browser widget.
				return GetPropertyValue<int>("Max", 100);
			}
			set
			{
				SetPropertyValue<int>("Max", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the minimum value to control the wijslider.
		/// For a double-handled wijslider, you can drag the left handle to the wijslider's minimum value.
		/// </summary>
		[WidgetOption("min")]
		[DefaultValue(0)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Min")]
		public int Min
		{
			get
			{
				return GetPropertyValue<int>("Min", 0);
			}
			set
			{
				SetPropertyValue<int>("Min", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the value for controlling movable granularity of the wijslider, 
		/// only an positive integer is permitted.
		/// </summary>
		[WidgetOption("step")]
		[DefaultValue(1)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Step")]
		public int Step
		{
			get
			{
				return GetPropertyValue<int>("Step", 1);
			}
			set
			{
				SetPropertyValue<int>("Step", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the wijslider has a singular option or a range with two drag handles?
		/// </summary>
		[WidgetOption("range")]
		[DefaultValue(false)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Range")]
		public bool Range
		{
			get
			{
				return GetPropertyValue<bool>("Range", false);
			}
			set
			{
				SetPropertyValue<bool>("Range", value);
			}
		}

		/// <summary>
		/// Gets or sets an int value for the slider.
		/// </summary>
		[WidgetOption("value")]
		[DefaultValue(0)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Value")]
		public int Value
		{
			get
			{
				// Value is the single-handle position; with Range set, the two handle positions
				// are carried by Values instead.
				return GetPropertyValue<int>("Value", 0);
			}
			set
			{
				SetPropertyValue<int>("Value", value);
			}
		}

		/// <summary>
		/// Gets or sets an int array for slider to control start handle and end.
		/// </summary>
		[WidgetOption("values")]
		[TypeConverter(typeof(SliderValuesConverter))]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.Values")]
		public int[] Values { get; set; }

		/// <summary>
		/// Gets or sets Horizontal or Vertical to specify the orientation of the slider.
		/// </summary>
		[WidgetOption("orientation")]
		[DefaultValue(Orientation.Horizontal)]
		[C1Category("Category.Appearance")]
		[C1Description("C1Slider.Orientation")]
		public Orientation Orientation
		{
			get
			{
				return GetPropertyValue<Orientation>("Orientation", Orientation.Horizontal);
			}

			set
			{
				SetPropertyValue<Orientation>("Orientation", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to allow the user to slide the drag to control value.
		/// </summary>
		[WidgetOption("dragFill")]
		[DefaultValue(true)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Slider.DragFill")]
		public bool DragFill
		{
			get
			{
				return GetPropertyValue<bool>("DragFill", true);
			}
			set
			{
				SetPropertyValue<bool>("DragFill", value);
			}
		}

		#endregion
	}

	/// <summary>
	/// A type converter that converts values to and from a string.
	/// </summary>
	internal class SliderValuesConverter : TypeConverter
	{
		/// <summary>
		/// Returns whether this converter can convert an object of the given type to the type of this converter, 
		/// using the specified context.
		/// </summary>
		/// <param name="context">
		/// An <see cref="System.ComponentModel.ITypeDescriptorContext"/>
		/// that provides a format context.
		/// </param>
		/// <param name="sourceType">
		/// A <see cref="System.Type"/> that represents the type
		/// you wish to convert from.
		/// </param>
		/// <returns>
		/// true if this converter can perform the
		/// conversion; otherwise, false.
		/// </returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Only strings are accepted, which is what markup attributes and the property grid
			// supply.
			return (sourceType == typeof(string));
		}

		/// <summary>
		/// Converts the given value to the type of this converter.
		/// </summary>
		/// <param name="context">
		/// An <see cref="System.ComponentModel.ITypeDescriptorContext"/>
		/// that provides a format context.
		/// </param>
		/// <param name="culture">
		/// The <see cref="System.Globalization.CultureInfo"/> to use as the current culture.
		/// </param>
		/// <param name="value">The value to convert.</param>
		/// <returns>
		/// An <see cref='System.Object'/> that represents the converted value.
		/// </returns>
		public override object ConvertFrom(ITypeDescriptorContext context,
			 CultureInfo culture, object value)
		{
			if (!(value is string))
			{
				// A non-string input raises the standard NotSupportedException rather than
				// returning null.
				throw GetConvertFromException(value);
			}

			string v = (string)value;
			// An empty string means no handle values, not a single zero.
			if (v.Length == 0)
			{
				return new int[0];
			}

			// Format is comma-separated integers, for example "10, 60" becomes {10, 60}; spaces
			// around each part are trimmed.
			string[] parts = v.Split(',');
			List<int> ret = new List<int>();

			for (int i = 0; i < parts.Length; i++)
			{
				// A part that is not an integer, including an empty one from "10,,60", makes
				// Convert.ToInt32 throw, so the whole conversion fails.
				ret.Add(Convert.ToInt32(parts[i].Trim()));
			}

			return ret.ToArray();
		}

		/// <summary>
		/// Converts the given value object to the specified type, 
		/// using the specified context and culture information.
		/// </summary>
		/// <param name="context">
		/// An <see cref="System.ComponentModel.ITypeDescriptorContext"/>
		/// that provides a format context.
		/// </param>
		/// <param name="culture">
		/// The <see cref="System.Globalization.CultureInfo"/> to use as the current culture.
		/// </param>
		/// <param name="value">The <see cref="System.Object"/> to convert.</param>
		/// <param name="destinationType">
		/// The <see cref="System.Type"/> to convert the value parameter to.
		/// </param>
		/// <returns>
		/// An <see cref="System.Object"/> that represents the converted value.
		/// </returns>
		public override object ConvertTo(ITypeDescriptorContext context,
			 CultureInfo culture, object value, Type destinationType)
		{
			// A null array is shown as the text "<null>", which ConvertFrom would not parse back.
			string s = "<null>";
			if (value != null)
			{
				s = "";
				int[] intValues = (int[])value;
				for (int i = 0; i < intValues.Length; i++)
				{
					// Each value is followed by a comma, so {10, 60} first builds "10,60," before
					// the trailing comma is removed.
					s += intValues[i] + ",";
				}
				// An empty array leaves s empty, and trimming it would throw, so the trim is
				// skipped.
				if (s != "")
				{
					s = s.Substring(0, s.Length - 1);
				}
			}
			return s;
		}
	}
}
