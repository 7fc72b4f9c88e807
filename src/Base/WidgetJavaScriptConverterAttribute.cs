using System;
using System.Web;

namespace C1.Web.Dalveno.Juice.Base
{
	/// <summary>
	/// Sets the type or full namespace qualified name of the converter to be used to perform client script serialization.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
	public class WidgetJavaScriptConverterAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:WidgetJavaScriptConverterAttribute"/> class. 
		/// </summary>
		/// <param name="converterType">Specifies the type of the converter.</param>
		public WidgetJavaScriptConverterAttribute(Type converterType)
		{
			// The type is kept as given; a null type is accepted and is not checked against any
			// converter base.
			this.converterType = converterType;
		}

		/// <summary>
		/// Gets or sets the type of the JavaScript Object Notation (JSON) serializer.
		/// </summary>
		public Type converterType { get; set; }
	}
}
