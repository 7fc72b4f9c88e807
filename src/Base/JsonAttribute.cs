using System;
namespace C1.Web.Dalveno.Juice.Base
{
	/// <summary>
	/// This attribute indicates the json serialization strategy for the apllied property:
	/// either the value must be serialized or skipped. Also it provides a string empty value.
	/// </summary>
    public class JsonAttribute : Attribute
    {
        /// <summary>
        /// These fields are set only in the constructor, so an attribute instance never changes.
        /// </summary>
        private bool _isSerializableToJson;
        private bool _skipIfEmpty;
        private object _emptyValue;
		/// <summary>
		/// Initializes a new instance of the <see cref="JsonAttribute"/> class.
		/// </summary>
		/// <param name="isSerializableToJson">The string serializable indicator.</param>
		/// <param name="skipIfEmpty">The "skip if empty" flag.</param>
		/// <param name="emptyValue">String representation of "empty".</param>
		public JsonAttribute(bool isSerializableToJson, bool skipIfEmpty, object emptyValue)
        {
			this._isSerializableToJson = isSerializableToJson;
			this._skipIfEmpty = skipIfEmpty;
			// emptyValue is compared by type in CompareObjectWithEmptyValue. Strings are parsed
			// there for Color and Unit members.
			this._emptyValue = emptyValue;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="JsonAttribute"/> class.
		/// </summary>
		/// <param name="isSerializableToJson">The string serializable indicator.</param>
		public JsonAttribute(bool isSerializableToJson)
            : this(isSerializableToJson, false, null)
        { }

		public bool IsSerializableToJson
        {
            get
            {
                return this._isSerializableToJson;
            }
        }

		/// <summary>
		/// This flag only has an effect when IsSerializableToJson is also true and EmptyValue or
		/// IJsonEmptiable marks the value as empty.
		/// </summary>
		public bool IsSkipIfEmpty
        {
            get
            {
                return this._skipIfEmpty;
            }
        }

		public object EmptyValue
        {
            get
            {
                return this._emptyValue;
            }
        }
    }
}
