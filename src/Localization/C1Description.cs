using System;
using System.Text;
using System.ComponentModel;

namespace C1.Web.Dalveno.Juice.Localization
{
    /// <summary>
    /// The view of CategoryAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class C1CategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Get value from C1Localizer.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override string GetLocalizedString(string value)
        {
            // A missing resource falls back to the key itself, so the category still shows the raw
            // name.
            string s = C1Localizer.GetString(value);
            if (!string.IsNullOrEmpty(s))
                return s;
            return value;
        }
        /// <summary>
        /// Initializes a new instance of the C1CategoryAttribute class.
        /// </summary>
        /// <param name="name">The name of the category.</param>
        public C1CategoryAttribute(string name) : base(name) { }
    }


    /// <summary>
    /// The view of DescriptionAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class C1DescriptionAttribute : DescriptionAttribute
    {
        private readonly string _key;
        // default value
        private readonly string _default;

        /// <summary>
        /// Initialize a new instance of the C1DescriptionAttribute class.
        /// </summary>
        /// <param name="key"></param>
        public C1DescriptionAttribute(string key) : base() 
        { 
            _key = key;
            // The key is also stored as the base description so there is text when no resource and
            // no default exist.
            DescriptionValue = key;
        }

        /// <summary>
        /// Initialize a new instance of the C1DescriptionAttribute class. You can set key and default value explicitly.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        public C1DescriptionAttribute(string key, string defaultvalue) : base()
        {
            _key = key;
            DescriptionValue = key;
            _default = defaultvalue;
        }

        /// <summary>
        /// Get description by the specified key.
        /// </summary>
        public override string Description
        {
            get
            {
                // GetString returns the default or the key when no resource is found, so s is
                // normally not null and the later fallbacks seldom apply.
                string s = C1Localizer.GetString(_key, _default);
                return s ?? _default ?? base.Description;
            }
        }
    }
}
