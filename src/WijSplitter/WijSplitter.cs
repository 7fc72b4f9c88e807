/*
 * Exposes the wijsplitter widget's options as server control properties. Scalar options go through
 * GetPropertyValue and SetPropertyValue with the same defaults as their DefaultValue attributes.
 * The two panels and the resize settings are nested settings objects. Each panel's PropertyChanged
 * event is wired to a handler here, so that when a collapse leaves both panels collapsed, the
 * other panel is expanded again. The ShouldSerialize methods let the designer persist a nested
 * object only when it differs from its defaults.
 */
namespace C1.Web.Dalveno.Juice.WijSplitter
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Drawing;
	using Base;
	using global::Juice.Framework;
	using Localization;
	using Orientation = C1.Web.Dalveno.Juice.Orientation;


	/// <summary>
	/// Defines the <see cref="WijSplitter"/> control.
	/// </summary>
	[ToolboxBitmap(typeof(WijSplitter), "Splitter.png")]
	[TargetControlType(typeof(Panel))]
	[ToolboxItem(true)]
	[WidgetEvent("expanded")]
	[WidgetEvent("collapsed")]
	[WidgetEvent("expand")]
	[WidgetEvent("collapse")]
	[WidgetEvent("load")]
	[WidgetEvent("sizing")]
	[WidgetEvent("sized")]
	public class WijSplitter : WidgetExtenderControlBase
	{
		/// <summary>
		/// Backing fields for the nested settings; each getter creates its object on first read
		/// when the field is null.
		/// </summary>
		private SplitterPanel _panel1;
		private SplitterPanel _panel2;
		private SplitterResizeSettings _resizeSettings;

		/// <summary>
		/// Initializes a new instance of the <see cref="WijSplitter"/> class.
		/// </summary>
		public WijSplitter()
			: base("wijsplitter")
		{
			// Assigning through the Panel1 and Panel2 setters, rather than the fields, attaches
			// the collapse handlers to both new panels.
			Panel1 = new SplitterPanel();
			Panel2 = new SplitterPanel();
			ResizeSettings = new SplitterResizeSettings();
		}
		#region Options
		/// <summary>
		/// A value indicating whether to show expander button of the WijSplitter.
		/// </summary>
		[WidgetOption("showExpander", true)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Splitter.ShowExpander")]
		[DefaultValue(true)]
		public bool ShowExpander
		{
			get
			{
				return GetPropertyValue<bool>("ShowExpander", true);
			}
			set
			{
				SetPropertyValue<bool>("ShowExpander", value);
			}
		}

		/// <summary>
		/// Gets or sets the location of the splitter. 
		/// </summary>
		[WidgetOption("splitterDistance", 100)]
		[C1Category("Category.Appearance")]
		[C1Description("C1Splitter.SplitterDistance")]
		[DefaultValue(100)]
		[NotifyParentProperty(true)]
		public int SplitterDistance
		{
			get
			{
				return GetPropertyValue<int>("SplitterDistance", 100);
			}
			set
			{
				// Negative distances are clamped instead of rejected, so setting -20 stores 0;
				// values above the container size are not limited here.
				if (value < 0)
				{
					value = 0;
				}
				SetPropertyValue<int>("SplitterDistance", value);
			}
		}

		/// <summary>
		/// A value indicating the orientation of the splitter.
		/// </summary>
		[WidgetOption("orientation", Orientation.Vertical)]
		[C1Category("Category.Appearance")]
		[C1Description("C1Splitter.Orientation")]
		[DefaultValue(Orientation.Vertical)]
		[NotifyParentProperty(true)]
		public Orientation Orientation
		{
			get
			{
				return GetPropertyValue<Orientation>("Orientation", Orientation.Vertical);
			}
			set
			{
				SetPropertyValue<Orientation>("Orientation", value);
			}
		}
		/// <summary>
		/// A value indicating whether to have splitter fully splitted.
		/// </summary>
		[WidgetOption("fullSplit", false)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Splitter.FullSplit")]
		[DefaultValue(false)]
		public bool FullSplit
		{
			get
			{
				return GetPropertyValue<bool>("FullSplit", false);
			}
			set
			{
				SetPropertyValue<bool>("FullSplit", value);
			}
		}

		/// <summary>
		/// Adjust the z-Index of splitter's band.
		/// </summary>
		[WidgetOption("barZIndex", -1)]
		[C1Category("Category.Behavior")]
		[C1Description("C1Splitter.BarZIndex")]
		[DefaultValue(-1)]
		public int BarZIndex
		{
			get
			{
				return GetPropertyValue<int>("BarZIndex", -1);
			}
			set
			{
				SetPropertyValue<int>("BarZIndex", value);
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="SplitterPanel"/> which represents the first panel of the WijSplitter.
		/// </summary>
		[WidgetOption("panel1")]
		[C1Category("Category.Appearance")]
		[C1Description("C1Splitter.Panel1")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitterPanel Panel1
		{
			get
			{
				if (_panel1 == null)
				{
					_panel1 = new SplitterPanel();
					// A panel created lazily gets the same handler as one assigned through the
					// setter, so the collapse rule holds either way.
					_panel1.PropertyChanged += Panel1_PropertyChanged;
				}
				return _panel1;
			}
			set
			{
				// The assigned panel must not be null, because the handler is attached to it right
				// away.
				_panel1 = value;
				_panel1.PropertyChanged += Panel1_PropertyChanged;
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="SplitterPanel"/> which represents the second panel of the WijSplitter.
		/// </summary>
		[WidgetOption("panel2")]
		[C1Category("Category.Appearance")]
		[C1Description("C1Splitter.Panel2")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitterPanel Panel2
		{
			get
			{
				if (_panel2 == null)
				{
					_panel2 = new SplitterPanel();
					_panel2.PropertyChanged += Panel2_PropertyChanged;
				}
				return _panel2;
			}
			set
			{
				_panel2 = value;
				_panel2.PropertyChanged += Panel2_PropertyChanged;
			}
		}

		/// <summary>
		/// A value indicating various settings when resizing the WijSplitter.
		/// </summary>
		[WidgetOption("resizeSettings")]
		[C1Category("Category.Behavior")]
		[C1Description("C1Splitter.ResizeSettings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitterResizeSettings ResizeSettings
		{
			get
			{
				return _resizeSettings ?? (_resizeSettings = new SplitterResizeSettings());
			}
			set { _resizeSettings = value; }
		}
		#endregion
		#region Event Handlers
		private void Panel1_PropertyChanged(object sender, PropertyChangedEventArgs eArgs)
		{
			// Example: Panel2 is collapsed, then Panel1.Collapsed is set to true. Panel1 raises
			// PropertyChanged, this check sees both collapsed, and Panel2 is expanded. Panel2's
			// own event then fires, but its check finds Panel2 no longer collapsed, so the
			// exchange stops there.
			if (Panel1.Collapsed && Panel2.Collapsed)
			{
				Panel2.Collapsed = false;
			}
		}

		private void Panel2_PropertyChanged(object sender, PropertyChangedEventArgs eArgs)
		{
			// Mirror of the Panel1 rule. Whichever panel collapsed last stays collapsed, and the
			// other one is expanded.
			if (Panel2.Collapsed && Panel1.Collapsed)
			{
				Panel1.Collapsed = false;
			}
		}
		#endregion
		#region ShouldSerialize
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializePanel1()
		{
			// The defaults compared here are Collapsed false, MinSize 1 and ScrollBars Auto. These
			// must be kept in step with SplitterPanel's DefaultValue attributes, or default panels
			// will be written out or changed ones dropped.
			return Panel1.Collapsed || Panel1.MinSize != 1 || Panel1.ScrollBars != ScrollBars.Auto;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializePanel2()
		{
			return Panel2.Collapsed || Panel2.MinSize != 1 || Panel2.ScrollBars != ScrollBars.Auto;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeResizeSettings()
		{
			// Ghost is compared with its default of false. The animation check is passed to
			// SplitterResizeSettings, which compares Disabled, Duration (400) and Easing (Swing)
			// against their defaults.
			return ResizeSettings.Ghost != false || ResizeSettings.ShouldSerializeAnimationOptions();
		}
		#endregion
	}
}
