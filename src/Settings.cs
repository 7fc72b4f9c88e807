using System;
using System.Linq;
using System.Collections;
using System.Web.UI;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Represents basic class for option settings of the Dalveno widgets.
	/// </summary>
	[Serializable]
	public class Settings: IC1Cloneable, ICloneable
	{
		/// <summary>
		/// Created lazily by Props; stays null until a value is first set or read through Props,
		/// which lets copy and test skip an empty instance.
		/// </summary>
		Hashtable _props;

		/// <summary>
		/// Returns hash-table of properties of this class.
		/// </summary>
		protected Hashtable Props
		{
			get
			{
				if (_props == null)
				{
					_props = new Hashtable();
				}
				return _props;
			}
		}

		/// <summary>
		/// Gets property value by specified name. If property is not set (reset) will return specified default value.
		/// </summary>
		/// <typeparam name="V">
		/// Type of the property to get.
		/// </typeparam>
		/// <param name="propertyName">
		/// Name of the property to get value for.
		/// </param>
		/// <param name="nullValue">
		/// Default (and null) value.
		/// This value will be returned as actual property value if property was not set (was reset).
		/// </param>
		/// <returns>
		/// Property value.
		/// </returns>
		protected V GetPropertyValue<V>(string propertyName, V nullValue)
		{
			// A stored null and a never-set key both read as nullValue, so setting a property to
			// null is the same as resetting it.
			if (Props[propertyName] == null)
			{
				return nullValue;
			}
			else
			{
				// The cast throws InvalidCastException if a different type was stored under the
				// same name.
				return (V)Props[propertyName];
			}
		}

		/// <summary>
		/// Sets property value by specified name.
		/// </summary>
		/// <typeparam name="V">
		/// Type of the property to set.
		/// </typeparam>
		/// <param name="propertyName">
		/// Name of the property to set value for.
		/// </param>
		/// <param name="value">
		/// Value to set.
		/// </param>
		protected void SetPropertyValue<V>(string propertyName, V value)
		{
			Props[propertyName] = value;
		}

		/// <summary>
		/// Compares specified value with value of the property by specified name.
		/// </summary>
		/// <typeparam name="V">
		/// Type of the value to compare.
		/// </typeparam>
		/// <param name="propertyName">
		/// Name of the property to get value for.
		/// </param>
		/// <param name="testValue">
		/// Value to compare.
		/// </param>
		/// <returns>
		/// True if specified value equals to the current property value.
		/// False if specified value does not equal to the current property value.
		/// </returns>
		protected bool TestPropertyValue<V>(string propertyName, V testValue)
		{
			// Reads the field, not Props, so a test on a fresh instance does not allocate the
			// table.
			if (_props != null)
			{
				object v = _props[propertyName];
				if (v != null)
				{
					// An unset property never equals testValue, even when testValue is the default
					// that the getter would return.
					return v.Equals(testValue);
				}
			}
			return false;
		}

		#region Instance Clone/Copy members
		/// <summary>
		/// Creates a new instance of this option settings class.
		/// Is used by clone algorithm.
		/// </summary>
		/// <returns>
		/// A new instance of the option settings.
		/// </returns>
		[System.ComponentModel.Browsable(false)]
		public virtual Settings CreateInstance()
		{
			return new Settings();
		}

		/// <summary>
		/// Explicit implementations route through the virtual members so subclasses only override
		/// the typed versions.
		/// </summary>
		IC1Cloneable IC1Cloneable.CreateInstance()
		{
			return CreateInstance();
		}

		/// <summary>
		/// Copies the option settings from another option settings instance.
		/// Is used by clone algorithm.
		/// </summary>
		/// <param name="copyFrom">
		/// Source option settings instance to copy from.
		/// </param>
		protected internal virtual void CopyFrom(Settings copyFrom)
		{
			Settings s = copyFrom;
			// Copies entries over the existing table without clearing it, so keys present only in
			// this instance survive the copy.
			if (s != null && s._props != null)
			{
				var enumerator = s.Props.GetEnumerator();
				while (enumerator.MoveNext())
				{
					// Values are copied by reference; nested Settings stored in the table are
					// shared, not cloned.
					this.Props[enumerator.Key] = enumerator.Value;
				}
			}
		}

		void IC1Cloneable.CopyFrom(object copyFrom)
		{
			// A source that is not Settings, or is null, is ignored silently.
			Settings s = copyFrom as Settings;
			if (s != null)
			{
				CopyFrom(s);
			}
		}

		/// <summary>
		/// Gets a clone (copy) of this option settings object.
		/// </summary>
		/// <returns>
		/// A clone (copy) of this option settings object.
		/// </returns>
		protected internal Settings Clone()
		{
			// Subclasses must override CreateInstance, or the clone comes back as a plain
			// Settings.
			Settings clone = CreateInstance();
			clone.CopyFrom(this);
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
