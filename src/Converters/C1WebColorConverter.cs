using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Web.UI.WebControls;

namespace C1.Web.Dalveno.Juice.Converters
{
    /// <summary>
    /// Represents type converter for Color class.
    /// </summary>
    public class C1WebColorConverter : WebColorConverter
    {
        /// <summary>
        /// ConvertFrom
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Any parse failure yields null instead of an exception, so callers must handle a null
            // result.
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
        /// ConvertTo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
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

        /// <summary>
        /// ToStringHexColor
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string ToStringHexColor(Color c)
        {
            string result, v;
            if (!c.IsEmpty)
            {
                // System colors are written as fixed #RRGGBB values taken from the current system
                // palette.
                if (c.IsSystemColor)
                    return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");

                if (c.IsNamedColor)
                {
                    v = c.Name;
                    // Named colors are sent by name; LightGray is written as LightGrey, which
                    // ToColor turns back.
                    v = v.Replace("LightGray", "LightGrey");
                    return v;
                }

                try
                {
                    // The ARGB value as 8 lowercase hex digits drops its first two (alpha), e.g.
                    // 0xFF336699 gives "#336699".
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

        /// <summary>
        /// ToColor
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Color ToColor(string s)
        {
            if (s != null)
            {
                // Reverses the LightGrey spelling from ToStringHexColor so WebColorConverter can
                // parse it.
                s = s.Replace("LightGrey", "LightGray");
            }
            return (Color)(new WebColorConverter().ConvertFromString(s));
        }
    }

}
