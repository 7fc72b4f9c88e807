using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace C1.Web.Dalveno.Juice.Converters
{
    /// <summary>
    /// A converter to generate an array from a string.
    /// </summary>
    /// <typeparam name="T">the type of the array's item.</typeparam>
    /// <typeparam name="TConverter">the type of the converter for the item object.</typeparam>
    public class BaseArrayConverter<T, TConverter> : TypeConverter
        where TConverter : TypeConverter
    {
        /// <summary>
        /// Checks the type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only strings are accepted, matching the comma-separated text ConvertFrom parses.
            return sourceType == typeof(string);
        }
        
        /// <summary>
        /// Converts from a string to an array including the item which type is the T. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">Value of the converter.</param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Surrounding whitespace is trimmed, so an all-blank string gives an empty array
                // rather than a parse failure.
                var s = ((string)value).Trim();
                List<T> list = new List<T>();
                if (s.Length == 0)
                {
                    return new T[0];
                }

                // Items are split at the culture's list separator ("," in the invariant culture,
                // ";" where the comma is the decimal separator). Empty entries are dropped: "1,,2"
                // gives two items. Items are not trimmed here, so " 2" is left to the item
                // converter.
                string[] items = s.Split(new char[] { GetListSeparator(culture) }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in items)
                {
                    // A new item converter is created for each item; TConverter needs a public
                    // parameterless constructor or this throws.
                    TConverter converter = Activator.CreateInstance<TConverter>();
                    // The culture and context are passed through, so parsing depends on the
                    // culture the caller supplies; a bad item throws from the item converter.
                    list.Add((T)converter.ConvertFrom(context, culture, item));
                }

                return list.ToArray();
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts from an array to a string. 
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <param name="destinationType">Type of the destination.</param>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Handles only a T[] converted to a string; anything else goes to the base converter.
            if (value is T[] && destinationType == typeof(string))
            {
                T[] items = value as T[];
                System.Text.StringBuilder strValue = new System.Text.StringBuilder();
                if (items.Length == 0)
                {
                    return string.Empty;
                }

                char separator = GetListSeparator(culture);

                foreach (T item in items)
                {
                    object obj = item;
                    TConverter converter = Activator.CreateInstance<TConverter>();
                    // Items are joined with the list separator and a space, e.g. { 1.5, 2 } gives
                    // "1.5, 2" in the invariant culture, which ConvertFrom can read back.
                    strValue.AppendFormat("{0}{1} ", converter.ConvertTo(context, culture, obj, destinationType), separator);
                }

                // Removes the trailing separator and space after the last item; safe because the
                // empty case returned earlier.
                strValue.Remove(strValue.Length - 2, 2);
                return strValue.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// The list separator of the culture, or of the current culture when none is given.
        /// </summary>
        private static char GetListSeparator(System.Globalization.CultureInfo culture)
        {
            return (culture ?? System.Globalization.CultureInfo.CurrentCulture).TextInfo.ListSeparator[0];
        }

    }

    /// <summary>
    /// Represents an array converter for double items.
    /// </summary>
    public class DoubleArrayConverter : BaseArrayConverter<Double, DoubleConverter> { }

    /// <summary>
    /// Represents an array converter for DateTime items.
    /// </summary>
    public class DateTimeArrayConverter : BaseArrayConverter<DateTime, DateTimeConverter> { } 
}
