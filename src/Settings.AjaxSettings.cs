using System.ComponentModel;
using System.Web.UI;
using System.ComponentModel.Design.Serialization;
using System.Web;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Represents extended settings related to Ajax control functionality (such as data loading behavior).
	/// </summary>
	[System.Serializable]
	public class AjaxSettings : Settings, IJsonSerializable
	{
		/// <summary>
		/// Gets or sets a value indicating whether set the async flag.
		/// The default value is: true.
		/// </summary>
		[WidgetOption("async", true)]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Async
		{
			// The Props keys are the property names, while the names sent to the client come from
			// WidgetOption.
			get { return GetPropertyValue<bool>("Async", true); }
			set { SetPropertyValue<bool>("Async", value); }
		}
		/// <summary>
		/// Gets or sets a value indicating whether set the cache flag.
		/// The default value is: false.
		/// </summary>
		[WidgetOption("cache", false)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Cache
		{
			get { return GetPropertyValue<bool>("Cache", false); }
			set { SetPropertyValue<bool>("Cache", value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to set the global event.
		/// The default value is: true.
		/// </summary>
		[WidgetOption("global", true)]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Global
		{
			get { return GetPropertyValue<bool>("Global", true); }
			set { SetPropertyValue<bool>("Global", value); }
		}

		/// <summary>
		/// Gets or sets the name indicating and if exist authentication information.
		/// The default value is: empty string.
		/// </summary>
		[WidgetOption("userName", "")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string UserName
		{
			// Null written here reads back as an empty string, because a null entry counts as
			// unset.
			get { return GetPropertyValue<string>("UserName", ""); }
			set { SetPropertyValue<string>("UserName", value); }
		}

		/// <summary>
		/// Gets or sets the password indicating authentication information.
		/// The default value is: empty string.
		/// </summary>
		[WidgetOption("password")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Password
		{
			get { return GetPropertyValue<string>("Password", ""); }
			set { SetPropertyValue<string>("Password", value); }
		}
		/// <summary>
		/// Gets or sets the default timeout.
		/// The default value is: 0.
		/// </summary>
        [DefaultValue(0)]
		[WidgetOption("timeout", 0)]
		[NotifyParentProperty(true)]
		public int Timeout
		{
			// Stored as int; reading it through a different type would fail the cast in
			// GetPropertyValue.
			get { return GetPropertyValue<int>("Timeout", 0); }
			set { SetPropertyValue<int>("Timeout", value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether set the traditional flag.
		/// The default value is: false.
		/// </summary>
		[WidgetOption("traditional", false)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Traditional
		{
			get { return GetPropertyValue<bool>("Traditional", false); }
			set { SetPropertyValue<bool>("Traditional", value); }
		}
	}
}
