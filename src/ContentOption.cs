/*
 * Holds an option that is given either as script function text or as plain content, with both
 * strings kept as named property values through the Settings base. When the option is serialized
 * through ICustomOptionType, a non-empty Function wins over Content. IsEmpty is true only when
 * both strings are null or empty.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;

namespace C1.Web.Dalveno.Juice
{
    /// <summary>
    /// A class used to get and set content-content.
    /// </summary>
    [Serializable()]
    public class ContentOption : Settings, IFunctionType, ICustomOptionType, IJsonEmptiable
    {
        /// <summary>
        /// Gets or sets a function js object.
        /// </summary>  
        [System.ComponentModel.DefaultValue("")]
        [C1.Web.Dalveno.Juice.Localization.C1Description("ContentOption.Function")]
        [NotifyParentProperty(true)]
        public string Function
        {
            get
            {
                return GetPropertyValue<string>("Function", "");
            }
            set
            {
                SetPropertyValue<string>("Function", value);
            }
        }

        /// <summary>
        /// Gets or sets a content value.
        /// </summary>
        [C1.Web.Dalveno.Juice.Localization.C1Description("ContentOption.Content")]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string Content
        {
            get
            {
                return GetPropertyValue("Content", string.Empty);
            }
            set
            {
                SetPropertyValue("Content", value);
            }
        }

        #region IJsonEmptiable Members
        /// <summary>
        /// Given Function "function(){ return 1; }" and Content "Hi", the function text is written.
        /// Content is written only when Function is null or empty.
        /// </summary>
        object ICustomOptionType.SerializeValue()
        {
            if (!string.IsNullOrEmpty(Function))
            {
                return Function;
            }
            else
            {
                // Can return an empty string when both strings are unset; IsEmpty reports that
                // same case.
                return Content;
            }
        }
        bool IJsonEmptiable.IsEmpty
        {
            get { return (string.IsNullOrEmpty(Function) && string.IsNullOrEmpty(Content)); }
        }
        #endregion
    }
}
