namespace C1.Web.Dalveno.Juice.WijTabs
{
	using C1.Web.Dalveno.Juice.Base;
	using C1.Web.Dalveno.Juice.Localization;
	using System.ComponentModel;
	using System.Drawing;
	using global::Juice.Framework;
	using WebControls = System.Web.UI.WebControls;
	using System.Web.UI;
	
	/// <summary>
	/// Represents the .NET wrapper for the Dalveno WijTabs widget.
	/// </summary>
	[LicenseProvider()]
	[WidgetEvent("enable")]
	[WidgetEvent("remove")]
	[WidgetEvent("disable")]
	[WidgetEvent("add")]
	[WidgetEvent("select")]
	[WidgetEvent("show")]
	[WidgetEvent("load")]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(WijTabs), "Tabs.png")]
	[TargetControlType(typeof(WebControls.Panel))]
	public class WijTabs : WidgetExtenderControlBase
	{
		/// <summary>
		/// These fields only supply the fallback values passed to GetPropertyValue; anything
		/// assigned through the setters is stored by SetPropertyValue and never reaches these
		/// fields.
		/// </summary>
		private BlindOption _showOption;
		private BlindOption _hideOption;        
		private AjaxSettings _ajaxOptions;

		/// <summary>
		/// Initializes a new instance of the WijTabs class.
		/// </summary>
		public WijTabs()
			: base("wijtabs")
		{

		}

		/// <summary>
		/// Shows the tabs on the top, bottom, left, right edge of the containing element.
		/// </summary>
		[WidgetOption("alignment", Alignment.Top)]
		[DefaultValue(Alignment.Top)]
		public Alignment Alignment
		{
			get { return this.GetPropertyValue<Alignment>("Alignment", Alignment.Top); }
			set
			{
				this.SetPropertyValue<Alignment>("Alignment", value);
			}
		}

		/// <summary>
		/// Gets or sets the zero-based index of the tab programmatically based on the index of the tab.
		/// </summary>
		[DefaultValue(0)]
		[WidgetOption("selected", 0)]
		public int Selected
		{
			get
			{
				return this.GetPropertyValue<int>("Selected", 0);
			}
			set
			{
				this.SetPropertyValue<int>("Selected", value);
			}
		}
		
		/// <summary>
		/// Specifies whether the existing tab can be sorted by dragging and dropping.
		/// </summary>
		[DefaultValue(false)]
		[WidgetOption("sortable", false)]
		public bool Sortable
		{
			get
			{
				return this.GetPropertyValue<bool>("Sortable", false);
			}
			set
			{
				this.SetPropertyValue<bool>("Sortable", value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the tabs should be scrollbar shown.
		/// </summary>
		[DefaultValue(false)]
		[WidgetOption("scrollable")]
		public bool Scrollable
		{
			get
			{
				return this.GetPropertyValue<bool>("Scrollable", false);
			}
			set
			{
				this.SetPropertyValue<bool>("Scrollable", value);
			}
		}

		/// <summary>
		/// An object specifying settings for Ajax widget, such as url, data, cache and error etc.
		/// </summary>
		[WidgetOption("ajaxOptions")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public AjaxSettings AjaxOptions
		{
			get 
			{
				// The default AjaxSettings is built once and reused as the fallback, so every read
				// without an assignment returns the same instance.
				if (_ajaxOptions == null)
				{
					this._ajaxOptions = new AjaxSettings();
				}
				// A stored value takes precedence over the lazily built default.
				return this.GetPropertyValue<AjaxSettings>("AjaxOptions", this._ajaxOptions); 
			}
			set
			{
				this.SetPropertyValue<AjaxSettings>("AjaxOptions", value);
			}
		}

		/// <summary>
		/// A boolean indicating whether remote panels will be cached after the first ajax request 
		/// is successfully completed.
		/// </summary>
		[WidgetOption("cache", false)]
		[DefaultValue(false)]
		public bool Cache
		{
			get
			{
				return this.GetPropertyValue<bool>("Cache", false);
			}
			set
			{
				this.SetPropertyValue<bool>("Cache", value);
			}
		}

		/// <summary>
		/// A boolean indicating whether all panels can be closed so 
		/// that no panel is shown on initial tab activation.
		/// </summary>
		[DefaultValue(false)]
		[WidgetOption("collapsible")]
		public bool Collapsible
		{
			get
			{
				return this.GetPropertyValue<bool>("Collapsible", false);
			}
			set
			{
				this.SetPropertyValue<bool>("Collapsible", value);
			}
		}

		/// <summary>
		/// A value indicating the settings for showing animation in panels, such as the duration and easing for animation.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[WidgetOption("showOption")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BlindOption ShowOption
		{
			get
			{
				// The fallback instance is built on the first read and kept in the field, so reads
				// return that object until a value is stored.
				if (_showOption == null)
				{
					this._showOption = new BlindOption();
				}
				return this.GetPropertyValue<BlindOption>("ShowOption", this._showOption); 
			}
			set { this.SetPropertyValue<BlindOption>("ShowOption", value); }
		}
		
		/// <summary>
		/// A value indicating the settings for hiding animation in panels, such as the duration and easing for animation.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[WidgetOption("hideOption")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BlindOption HideOption
		{
			get
			{
				// HideOption and ShowOption each hold their own separate BlindOption instance, so
				// a change to one never affects the other.
				if (_hideOption == null)
				{
					this._hideOption = new BlindOption();
				}
				return this.GetPropertyValue<BlindOption>("HideOption", this._hideOption);
			}
			set { this.SetPropertyValue<BlindOption>("HideOption", value); }
		}

		/// <summary>
		/// Gets or sets the event type that triggers showing a tab.
		/// </summary>
		[WidgetOption("event", "click")]
		[DefaultValue("click")]
		[Category("Options")]
		[Description("The type of event to be used for selecting a tab.")]
		public string Event
		{
			get
			{
				return this.GetPropertyValue<string>("Event", "click");
			}
			set
			{
				this.SetPropertyValue<string>("Event", value);
			}
		}
		
		/// <summary>
		/// Gets or sets a value to be used as the template for panel elements.
		/// The default value  is "<div></div>".
		/// </summary>
		[WidgetOption("panelTemplate", "<div></div>")]
		[DefaultValue("<div></div>")]
		public string PanelTemplate
		{
			get
			{
				return this.GetPropertyValue<string>("PanelTemplate", "<div></div>");
			}
			set
			{
				this.SetPropertyValue<string>("PanelTemplate", value);
			}
		}

		/// <summary>
		/// Gets or sets a value to be used as the template for tab elements.
		/// The default value is "<li><a href=\"#{href}\"><span>#{label}</span></a></li>".
		/// </summary>
		[WidgetOption("tabTemplate", "<li><a href=\"#{href}\"><span>#{label}</span></a></li>")]
		[DefaultValue("<li><a href=\"#{href}\"><span>#{label}</span></a></li>")]
		public string TabTemplate
		{
			get
			{
				// The default must stay identical in the WidgetOption and DefaultValue attributes
				// and in this getter, or the designer and the client widget will disagree about
				// which value counts as the default.
				return this.GetPropertyValue<string>("TabTemplate", "<li><a href=\"#{href}\"><span>#{label}</span></a></li>");
			}
			set
			{
				this.SetPropertyValue<string>("TabTemplate", value);
			}
		}

		/// <summary>
		/// Gets or sets a value to be used as the spinner html within tab label while a widget
		/// is waiting for the remote panel to be loaded.Whether a tab is remote can be specified 
		/// by setting a remote url as the href attribute of the anchor immediately inside a tab 
		/// element or in the ajaxOptions.The default value is "<em>Loading&#8230;</em>".
		/// </summary>
		[WidgetOption("spinner", "<em>Loading&#8230;</em>")]
		[DefaultValue("<em>Loading&#8230;</em>")]
		public string Spinner
		{
			get
			{
				// Remote tabs show this HTML in their label while their panel is loading, and it
				// is markup, not plain text.
				return this.GetPropertyValue<string>("Spinner", "<em>Loading&#8230;</em>");
			}
			set
			{
				this.SetPropertyValue<string>("Spinner", value);
			}
		}
	}
}
