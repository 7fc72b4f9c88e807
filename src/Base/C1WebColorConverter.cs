namespace C1.Web.Dalveno.Juice.Base
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Web.UI.WebControls;

	/// <summary>
	/// This class overrides WebColorConverter to prevent a key exception
	/// on converter validation.
	/// </summary>
	public class C1WebColorConverter : WebColorConverter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="C1WebColorConverter"/> class.
		/// </summary>
		public C1WebColorConverter() : base()
		{
		}

		/// <summary>
		/// Converts the given object to a <see cref="Color"/>
		/// using the context.
		/// If the conversion fails, this method
		/// will return null.
		/// </summary>
		/// <param name="context">
		/// An <see cref="ITypeDescriptorContext"/> that provides a format context.
		/// </param>
		/// <param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
		/// <param name="value">The <see cref="object"/> to convert.</param>
		/// <returns>An <see cref="object"/> that represents the converted value.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Any conversion failure is swallowed and returns null instead of throwing.
			try
			{
				return base.ConvertFrom(context, culture, value);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Converts the given value to the destination
		/// type using the context.
		/// If the conversion fails, this method will return null.
		/// </summary>
		/// <param name="context">
		/// An <see cref="ITypeDescriptorContext"/> that provides a format context.
		/// </param>
		/// <param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
		/// <param name="value">The <see cref="object"/> to convert.</param>
		/// <param name="destinationType">The <see cref="Type"/> to convert the value to.</param>
		/// <returns>An <see cref="object"/> that represents the converted value.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			try
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static string ToStringHexColor(Color c)
		{
			string result;
			if (c != Color.Empty)
			{
				if (c.IsSystemColor)
				{
					// System colours have no web name, so their current RGB values are written as
					// hex.
					return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
				}

				if (c.IsNamedColor)
				{
					var colorName = c.Name;
					// A named colour is sent by name. LightGray is spelled as the browser-side
					// LightGrey, and ToColor reverses this mapping.
					colorName = colorName.Replace("LightGray", "LightGrey");
					
            		return colorName;
				}

				try
				{
					// ToArgb is written as 8 hex digits, and Substring(2) drops the alpha pair.
					// Example: 0xFF12AB34 becomes "#12ab34".
					result = "#" + c.ToArgb().ToString("x8").Substring(2);
				}
				catch (Exception)
				{
					result = "";
				}
			}
			else
			{
				return "";
			}

			return result;
		}

		public static Color ToColor(string s)
		{
			if (s != null)
			{
				s = s.Replace("LightGrey", "LightGray");
			}

			// The result is unboxed straight to Color, so a conversion that returns null throws
			// here.
			return (Color)new WebColorConverter().ConvertFromString(s);
		}
	}
}
