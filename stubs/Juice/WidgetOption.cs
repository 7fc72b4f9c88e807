// Stands in for the Juice UI framework (no package registry serves it): the widget option
// attributes and the option description that C1.Web.Dalveno.Juice reads.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Juice.Framework
{
	/// <summary>
	/// Marks a property as the client widget option of the given name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class WidgetOptionAttribute : Attribute
	{
		private readonly string name;
		private readonly object defaultValue;

		public WidgetOptionAttribute(string name) : this(name, null)
		{
		}

		public WidgetOptionAttribute(string name, object defaultValue)
		{
			this.name = name;
			this.defaultValue = defaultValue;
		}

		/// <summary>
		/// Gives the widget option that this attribute makes of the property.
		/// </summary>
		public WidgetOption GetWidgetOption(PropertyDescriptor property)
		{
			return new WidgetOption { Name = name, DefaultValue = defaultValue, PropertyDescriptor = property };
		}
	}

	/// <summary>
	/// A client widget option: its name, its default and the property that holds it.
	/// </summary>
	public class WidgetOption
	{
		public string Name { get; internal set; }

		public object DefaultValue { get; internal set; }

		public PropertyDescriptor PropertyDescriptor { get; internal set; }

		/// <summary>
		/// Whether the client evaluates the value as script rather than taking it as a literal.
		/// </summary>
		public bool RequiresEval { get; internal set; }
	}

	/// <summary>
	/// Names a client event of a widget or of an option object.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
	public class WidgetEventAttribute : Attribute
	{
		public WidgetEventAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public static class EnumerableExtensions
	{
		/// <summary>
		/// Whether both sequences hold equal items in the same order.
		/// </summary>
		public static bool ItemsAreEqual(this IEnumerable<object> items, IEnumerable<object> other)
		{
			return items.SequenceEqual(other);
		}
	}
}
