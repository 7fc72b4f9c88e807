/*
 * Turns an object's widget-option properties into a nested dictionary of option names and values,
 * ready for JSON output. SaveOptionsAsDictionary takes the option list for the object's type from
 * a static per-type cache and reads each property. It keeps a property only when the value differs
 * from the option's default and _shouldSerialize agrees, then hands it to a type-specific saver.
 * Savers for nested serializable objects, collections and dictionaries call
 * SaveOptionsAsDictionary again, so the output nests to any depth. Apart from the shared cache and
 * regex, the class keeps no state between calls.
 */
using System.Linq;
using System.Collections.Concurrent;

namespace C1.Web.Dalveno.Juice.Base
{
	using global::Juice.Framework;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Source: Juice
	/// </summary>
	public class DalvenoWidgetState
	{
		private const string _formKey = "_juiceWidgetOptions";

		/// <summary>
		/// Option lists keyed by type, shared by all instances and threads; a type's properties are
		/// scanned once, and if two threads race, both build a list and TryAdd keeps the first.
		/// </summary>
		private static readonly ConcurrentDictionary<Type, IEnumerable<WidgetOption>> _widgetOptionsCache =
			new ConcurrentDictionary<Type, IEnumerable<WidgetOption>>();

		/// <summary>
		/// Matches an uppercase letter at the start or after a comma and optional spaces, so
		/// ToCamel can lower the first letter of every name in a flags enum string.
		/// </summary>
		private static Regex _re = new Regex("^\\p{Lu}|,\\s*\\p{Lu}");

		#region private

		/// <summary>
		/// The instance must not be null, because its type is read first; only properties carrying
		/// a WidgetOptionAttribute are visited, and the output keys are the option names, not the
		/// property names.
		/// </summary>
		public Dictionary<string, object> SaveOptionsAsDictionary(object instance)
		{
			var result = new Dictionary<string, object>();

			foreach (var widgetOption in GetWidgetOptions(instance.GetType()))
			{
				// Get the value
				PropertyDescriptor pd = widgetOption.PropertyDescriptor;
				object valueObj = pd.GetValue(instance);

				// Hack for Arrays
				bool isEquals = valueObj != null && valueObj.GetType().IsArray && widgetOption.DefaultValue != null && widgetOption.DefaultValue.GetType().IsArray &&
				                ((IEnumerable<object>)valueObj).ItemsAreEqual((IEnumerable<object>)widgetOption.DefaultValue);

				// Keeps a value only when it differs from the WidgetOption default: null against a
				// null default is skipped, and arrays count as equal when their items match.
				if (valueObj == null && widgetOption.DefaultValue != null
				    || valueObj != null && !valueObj.Equals(widgetOption.DefaultValue) && !isEquals)
				{
					// A second filter driven by JsonAttribute, widget attributes,
					// DefaultValueAttribute and ShouldSerializeValue; see _shouldSerialize.
					if (!this._shouldSerialize(pd, instance))
					{
						continue;
					}
					// Enabled is written inverted under the key "disabled", so Enabled = false
					// becomes disabled: true.
					if (pd.Name == "Enabled")
					{
						result.Add("disabled", !(bool) valueObj);
						continue;
					}

					// Wraps the value's text in an eval expression string for the client to
					// evaluate.
					if (widgetOption.RequiresEval)
					{
						valueObj = "eval('(' +" + valueObj + "+ ')')";
					}

					if (valueObj != null)
					{
						// The first matching branch wins, so order matters: custom option types
						// come first, and IJsonSerializable objects are checked before enums,
						// dictionaries and collections. Each IsType call re-reads the property.
						// Arrays skip the collection branch and are written as they are.
						if (IsType(pd, instance, typeof(ICustomOptionType)))
						{
							this.SaveCustomOptionTypeAsDictionary(result, widgetOption, valueObj);
						}
						else if (IsType(pd, instance, typeof(CultureInfo)))
						{
							this.SaveCultureInfoAsDictionary(result, widgetOption, (CultureInfo)valueObj);
						}
						else if (IsType(pd, instance, typeof(DateTime)))
						{
							this.SaveDateTimeAsDictionary(result, widgetOption, (DateTime)valueObj);
						}
						else if (IsType(pd, instance, typeof(Color)))
						{
							this.SaveColorAsDictionary(result, widgetOption, (Color)valueObj);
						}
						else if (IsType(pd, instance, typeof(Point)))
						{
							this.SavePointAsDictionary(result, widgetOption, (Point)valueObj);
						}
						else if (IsJsonSerializableClass(valueObj))
						{
							this.SaveJsonSerializableOptionAsDictionary(result, widgetOption, valueObj);
						}
						else if (IsType(pd, instance, typeof(Enum)))
						{
							SaveEnumOptionAsDictionary(result, widgetOption, valueObj);
						}
						else if (IsType(pd, instance, typeof(IDictionary)))
						{
							this.SaveDictionaryOptionAsDictionary(result, widgetOption, valueObj);
						}
						else if (IsType(pd, instance, typeof(ICollection)) && !IsType(pd, instance, typeof(Array)))
						{
							this.SaveCollectionOptionAsDictionary(result, widgetOption, valueObj);
						}
						else
						{
							result.Add(widgetOption.Name, valueObj);
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Accepts a PropertyDescriptor or FieldInfo. It returns false when there is neither a
		/// serializable JsonAttribute nor a widget option or event attribute. A serializable
		/// JsonAttribute without skip-if-empty returns true at once. Skip-if-empty returns false
		/// for null, a value equal to EmptyValue, or an empty IJsonEmptiable. Widget-attributed
		/// members then return false when they match their DefaultValueAttribute, or when they are
		/// empty or not to be serialized.
		/// </summary>
		private bool _shouldSerialize(object descriptor1, object member)
		{
			JsonAttribute jsonAttr = (JsonAttribute)this._getAttributeByType(descriptor1, typeof(JsonAttribute));
			WidgetOptionAttribute widgetAttr =
				(WidgetOptionAttribute)this._getAttributeByType(descriptor1, typeof(WidgetOptionAttribute));
			WidgetEventAttribute widgetEventAttr = (WidgetEventAttribute)this._getAttributeByType(descriptor1, typeof(WidgetEventAttribute));

			if (jsonAttr == null || !jsonAttr.IsSerializableToJson)
			{
				if (widgetAttr == null && widgetEventAttr == null)
				{
					return false;
				}
			}

			if (jsonAttr != null)
			{
				if (jsonAttr.IsSerializableToJson && !jsonAttr.IsSkipIfEmpty)
				{
					return true;
				}

				// The value is read fresh from the member, not taken from the caller's copy.
				object val = this._getMemberValue(descriptor1, member);

				// 'IsEmptyValue' is defined in concrete classes.
				IJsonEmptiable emptyAbleObj = val as IJsonEmptiable;

				if (jsonAttr.IsSkipIfEmpty)
				{
					if (val == null || this.CompareObjectWithEmptyValue(val, jsonAttr.EmptyValue) ||
					    emptyAbleObj != null && emptyAbleObj.IsEmpty)
					{
						return false;
					}
				}
			}

			//Dalveno Option repeated part.
			if (widgetAttr != null || widgetEventAttr != null)
			{
				DefaultValueAttribute defValAttr = (DefaultValueAttribute)this._getAttributeByType(descriptor1, typeof(DefaultValueAttribute));

				object val = this._getMemberValue(descriptor1, member);
				// For example, Event set to "click" against DefaultValue("click") is not
				// serialized, while "dblclick" is.
				if (defValAttr != null)
				{
					if (val == null)
					{
						return defValAttr.Value != null && defValAttr.Value != null;
					}

					return !val.Equals(defValAttr.Value);
				}

				// 'IsEmptyValue' is defined in concrete classes.
				if (val is IJsonEmptiable && (val as IJsonEmptiable).IsEmpty ||
				    !(val is IJsonEmptiable) && descriptor1 is PropertyDescriptor &&
				    !((descriptor1 as PropertyDescriptor).ShouldSerializeValue(member)))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Any descriptor other than a property or field yields null.
		/// </summary>
		private object _getMemberValue(object memberDescriptor, object member)
		{
			if (memberDescriptor is PropertyDescriptor)
			{
				return ((PropertyDescriptor)memberDescriptor).GetValue(member);
			}
			if (memberDescriptor is FieldInfo)
			{
				return ((FieldInfo)memberDescriptor).GetValue(member);
			}

			return null;
		}

		/// <summary>
		/// Compares by type pairs, and the first pair whose types both match decides. Any other
		/// combination falls back to object ==, which compares boxed values by reference.
		/// </summary>
		private bool CompareObjectWithEmptyValue(object valObj, object emptyValObj)
		{
			if (valObj is Boolean && emptyValObj is bool)
			{
				return (bool)valObj == (bool)emptyValObj;
			}

			if (valObj is int && emptyValObj is int)
			{
				return (int)valObj == (int)emptyValObj;
			}
			if (valObj is float && emptyValObj is float)
			{
				return (float)valObj == (float)emptyValObj;
			}
			if (valObj is DateTime && emptyValObj is DateTime)
			{
				return (DateTime)valObj == (DateTime)emptyValObj;
			}

			if (valObj is String && emptyValObj is string)
			{
				return (string)valObj == (string)emptyValObj;
			}

			if (valObj is Enum && emptyValObj is Enum)
			{
				int enumIntVal = (int)valObj;
				int emptyIntVal = (int)emptyValObj;
				return enumIntVal == emptyIntVal;
			}

			// Color
			if (valObj is Color)
			{
				if (emptyValObj is Color)
				{
					Color color = (Color)valObj;
					return color.Equals((Color)emptyValObj);
				}

				// A string empty value goes through C1WebColorConverter.ToColor, which maps
				// "LightGrey" to "LightGray" before parsing.
				if (emptyValObj is string)
				{
					Color emptyValObjColor = C1WebColorConverter.ToColor((string)emptyValObj);
					Color color = (Color)valObj;
					return color.Equals(emptyValObjColor);
				}

				// With any other kind of empty value, the color counts as empty only when
				// Color.IsEmpty is true.
				return ((Color)valObj).IsEmpty;
			}

			// Unit values are compared against a string empty value; an empty string matches an
			// empty Unit directly.
			if (valObj is Unit && emptyValObj is string)
			{
				string valObjString = (string)emptyValObj;
				if (valObjString == "")
				{
					if (((Unit)valObj).IsEmpty)
					{
						return true;
					}
				}
				Unit emptyValObjUnit = Unit.Parse(valObjString);
				return emptyValObjUnit.Equals((Unit)valObj);
			}

			return valObj == emptyValObj;
		}

		/// <summary>
		/// A PropertyDescriptor is looked up through its attribute collection. A FieldInfo has its
		/// inherited custom attributes scanned, returning the first one assignable to the type, so
		/// subclasses match too. Other descriptors give null.
		/// </summary>
		private object _getAttributeByType(object memberDescriptor, Type type)
		{
			PropertyDescriptor propDesc = memberDescriptor as PropertyDescriptor;
			object attribute;
			if (propDesc != null)
			{
				attribute = propDesc.Attributes[type];
			}
			else
			{
				FieldInfo fieldInfo = memberDescriptor as FieldInfo;
				if (fieldInfo != null)
				{
					object[] attributes = fieldInfo.GetCustomAttributes(true);
					foreach (object attr in attributes)
					{
						if (attr != null)
						{
							if (type.IsInstanceOfType(attr))
							{
								return attr;
							}
						}
					}
				}
				return null;
			}

			return attribute;
		}

		private void SaveJsonSerializableOptionAsDictionary(
			Dictionary<string, object> optionsHash,
			WidgetOption widgetOption, object currentValue)
		{
			if (currentValue == null)
			{
				return;
			}
			// The nested object is saved recursively, so its own option properties become a nested
			// dictionary.
			optionsHash.Add(widgetOption.Name, this.SaveOptionsAsDictionary(currentValue));
		}

		private void SaveColorAsDictionary(
			Dictionary<string, object> optionsHash,
			WidgetOption widgetOption, Color currentValue)
		{
			// System colors become #RRGGBB, named colors become their name with LightGray spelled
			// LightGrey, other colors become lowercase hex without alpha, and an empty color
			// becomes "".
			optionsHash.Add(widgetOption.Name, C1WebColorConverter.ToStringHexColor(currentValue));
		}

		private void SavePointAsDictionary(
			Dictionary<string, object> optionsHash,
			WidgetOption widgetOption, Point currentValue)
		{
			// Points are written as an object with x and y members.
			Dictionary<string, object> pval = new Dictionary<string, object>();
			pval.Add("x", currentValue.X);
			pval.Add("y", currentValue.Y);
			optionsHash.Add(widgetOption.Name, pval);
		}

		private void SaveDateTimeAsDictionary(
			Dictionary<string, object> optionsHash,
			WidgetOption widgetOption, DateTime currentValue)
		{
			// Each field is zero-padded, e.g. month 3 becomes "03" and millisecond 7 becomes
			// "007". Seconds and milliseconds are joined by a colon, and "Z" is appended without
			// looking at the value's Kind.
			string serializeValue = FillByZero(currentValue.Year, 4) + "-" +
			                        FillByZero(currentValue.Month, 2) + "-" +
			                        FillByZero(currentValue.Day, 2) + "T" +
			                        FillByZero(currentValue.Hour, 2) + ":" +
			                        FillByZero(currentValue.Minute, 2) + ":" +
			                        FillByZero(currentValue.Second, 2) + ":" +
			                        FillByZero(currentValue.Millisecond, 3) + "Z";

			optionsHash.Add(widgetOption.Name, serializeValue);
		}

		/// <summary>
		/// Left-pads with zeros up to k characters; a longer string is returned untouched, e.g.
		/// FillByZero(5, 2) is "05" and FillByZero(123, 2) is "123".
		/// </summary>
		private string FillByZero(int val, int k)
		{
			string result = val.ToString();
			while (result.Length < k)
			{
				result = "0" + result;
			}
			return result;
		}

		private void SaveCultureInfoAsDictionary(
			Dictionary<string, object> optionsHash,
			WidgetOption widgetOption, CultureInfo currentValue)
		{
			if (currentValue == null)
			{
				return;
			}
			// A culture is written as its Name string.
			optionsHash.Add(widgetOption.Name, currentValue.Name);
		}

		private void SaveCustomOptionTypeAsDictionary(
			Dictionary<string, object> optionsHash,
			WidgetOption widgetOption, object currentValue)
		{
			if (currentValue == null)
			{
				return;
			}
			ICustomOptionType customOptionType = (ICustomOptionType)currentValue;
			// Custom option types supply their own serialized form.
			optionsHash.Add(widgetOption.Name, customOptionType.SerializeValue());
		}

		private static void SaveEnumOptionAsDictionary(Dictionary<string, object> optionsHash,
		                                               WidgetOption widgetOption, object currentValue)
		{
			Enum enumValue = (Enum)currentValue;
			if (currentValue == null)
			{
				return;
			}

			// Enums are written through ToCamel, so ExpandDirection.Bottom becomes "bottom".
			optionsHash.Add(widgetOption.Name, ToCamel(enumValue));
		}

		private void SaveCollectionOptionAsDictionary(Dictionary<string, object> optionsHash,
		                                              WidgetOption widgetOption, object currentValue)
		{
			// An empty collection leaves the option out entirely. Otherwise each item becomes its
			// own options dictionary.
			ICollection collection = currentValue as ICollection;
			if (collection == null || collection.Count == 0)
			{
				return;
			}

			List<Dictionary<string, object>> itemsArray = new List<Dictionary<string, object>>();
			foreach (object item in collection)
			{
				itemsArray.Add(this.SaveOptionsAsDictionary(item));
			}

			optionsHash.Add(widgetOption.Name, itemsArray);
		}

		private void SaveDictionaryOptionAsDictionary(Dictionary<string, object> optionsHash,
		                                              WidgetOption widgetOption, object currentValue)
		{
			// An empty dictionary is omitted. Values implementing IJsonSerializable become nested
			// option dictionaries, while other values, including nulls, are copied as they are
			// under their original keys.
			IDictionary dict = currentValue as IDictionary;
			if (dict == null || dict.Count == 0)
			{
				return;
			}

			var dictionary = new Dictionary<object, object>();
			foreach (DictionaryEntry entry in dict)
			{
				if (entry.Value != null && IsImplementIJsonSerializable(entry.Value.GetType()))
				{
					dictionary.Add(entry.Key, this.SaveOptionsAsDictionary(entry.Value));
				}
				else
				{
					dictionary.Add(entry.Key, entry.Value);
				}
			}

			optionsHash.Add(widgetOption.Name, dictionary);
		}

		/// <summary>
		/// Unlike the private collection saver, this returns the input unchanged when it is not a
		/// collection or has no items, instead of producing nothing.
		/// </summary>
		public object SaveCollectionAsDictionaryItemList(object currentValue)
		{
			ICollection collection = currentValue as ICollection;
			if (collection == null || collection.Count == 0)
			{
				return currentValue;
			}

			List<Dictionary<string, object>> itemsArray = new List<Dictionary<string, object>>();
			foreach (object item in collection)
			{
				itemsArray.Add(this.SaveOptionsAsDictionary(item));
			}

			return itemsArray;
		}

		/// <summary>
		/// True only for IJsonSerializable objects whose type, including inherited attributes, has
		/// no WidgetJavaScriptConverterAttribute.
		/// </summary>
		private static bool IsJsonSerializableClass(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			Type valueObjType = obj.GetType();
			object[] attrs = valueObjType.GetCustomAttributes(typeof(WidgetJavaScriptConverterAttribute), true);
			
            if (obj is IJsonSerializable)
			{
				if (attrs == null || attrs.Length == 0)
				{
					return true;
				}
			}
			return false;
		}

		private static bool IsImplementIJsonSerializable(Type type)
		{
			// The interface is matched by simple name, so any interface named IJsonSerializable
			// qualifies whatever its namespace.
			if (type != null && type.GetInterface("IJsonSerializable") != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the property value on every call; a null value never matches any type.
		/// </summary>
		private static bool IsType(PropertyDescriptor pd, object instance, Type type)
		{
			object obj = pd.GetValue(instance);
			return type.IsInstanceOfType(obj);
		}

		private static IEnumerable<WidgetOption> GetWidgetOptions(Type widgetType)
		{
			IEnumerable<WidgetOption> widgetOptions;
			if(!_widgetOptionsCache.TryGetValue(widgetType, out widgetOptions))
			{
				// Builds the list from properties that carry a WidgetOptionAttribute.
				// SingleOrDefault throws if a property has more than one such attribute, and
				// ToList fixes the result so the cached list is not re-evaluated.
				widgetOptions =
					TypeDescriptor.GetProperties(widgetType).OfType<PropertyDescriptor>()
						.Select(property => new
						{
							property,
							attribute = property.Attributes.OfType<WidgetOptionAttribute>().SingleOrDefault()
						})
						.Where(c => c.attribute != null)
						.Select(c => c.attribute.GetWidgetOption(c.property)).ToList();
				_widgetOptionsCache.TryAdd(widgetType, widgetOptions);
			}
			return widgetOptions;
		}

		/// <summary>
		/// Lowers only the first letter of each name, so LeftTop becomes "leftTop" and a flags
		/// value "Top, Left" becomes "top, left".
		/// </summary>
		public static string ToCamel(Enum value)
		{
			return _re.Replace(value.ToString(), match => match.Value.ToLower());
		}

		#endregion
	}
}
