using System;
using System.ComponentModel;

namespace C1.Web.Dalveno.Juice.Converters {
	/// <summary>
	/// Lets you specify standard values for a property by specifying simple property value.
	/// </summary>
	public abstract class StringListConverter : StringConverter {
		TypeConverter.StandardValuesCollection _common;
		bool _exclusive;

		/// <summary>
		/// Used in constructor and during changing the list of names.
		/// </summary>
		/// <param name="exclusive">
		/// A value indicating whether collection exclusive or not.
		/// </param>
		/// <param name="values">
		/// String array values to set.
		/// </param>
		protected void SetList(bool exclusive, string[] values) {
			// Replaces the whole list; later calls drop earlier values.
			_common = new TypeConverter.StandardValuesCollection(values);
			_exclusive = exclusive;
		}

		/// <summary>
		/// Is used in the method GetStandardValues. Returns 'true' when the list of values is set.
		/// </summary>
		/// <param name="ctx">
		/// The type converter.
		/// </param>
		/// <returns>
		/// True if the list of values is set; otherwise false.
		/// </returns>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext ctx) {
			// Returns false until a subclass calls SetList, so the designer shows a plain text
			// box.
			return (_common != null);
		}

		/// <summary>
		/// Determines a value indicating whether standard values exclusive or not.
		/// </summary>
		/// <param name="ctx">
		/// The type converter.
		/// </param>
		/// <returns>
		/// A value indicating whether standard values exclusive or not.
		/// </returns>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext ctx) {
			return _exclusive;
		}

		/// <summary>
		/// Gets a collection of standard values for a given property.
		/// </summary>
		/// <param name="ctx">
		/// The type converter.
		/// </param>
		/// <returns>
		/// A collection of standard values for a given property.
		/// </returns>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext ctx) {
			return _common;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:StringListConverter"/> class.
		/// </summary>
		protected StringListConverter() { }
	}
}
