/*
 * Configures a client-side "wijsuperpanel" widget that extends a Panel, exposing its options and
 * event names as server properties. Simple flags and numbers go through
 * GetPropertyValue/SetPropertyValue under a string key with a default. The nested option objects
 * for animation, both scrollers and resizing live in private fields that the constructor fills and
 * the getters recreate whenever they are null. The ShouldSerialize methods compare those nested
 * objects field by field against fixed literals, so the designer persists them only after
 * something differs.
 */
namespace C1.Web.Dalveno.Juice.WijSuperPanel
{
	using C1.Web.Dalveno.Juice.Base;
	using C1.Web.Dalveno.Juice.Localization;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using global::Juice.Framework;
	using WebControls = System.Web.UI.WebControls;

	/// <summary>
	/// Each WidgetEvent attribute names a client widget event that the extender exposes; the names
	/// must match the event names the widget raises.
	/// </summary>
	[WidgetEvent("painted")]
	[WidgetEvent("scrolled")]
	[WidgetEvent("dragStop")]
	[WidgetEvent("scrolling")]
	[WidgetEvent("resized")]
	[TargetControlType(typeof(WebControls.Panel))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(WijSuperPanel), "SuperPanel.png")]
	public class WijSuperPanel : WidgetExtenderControlBase
	{
		/// <summary>
		/// The constructor uses this value as the resize helper, and
		/// ShouldSerializeResizableOptions uses it as the unchanged value. If only one of them
		/// changed, every default panel would persist its resize options.
		/// </summary>
		private const string CONST_RESIZE_HELPER = "ui-widget-content dalveno-wijsuperpanel-helper";
		/// <summary>
		/// Set to null by the setter; the getter then replaces it with a fresh SlideAnimation, so
		/// callers never see null.
		/// </summary>
		private SlideAnimation _animationOptions;

		private HScroller _hScroller;

		private VScroller _vScroller;

		private ResizeSettings _resizeSettings;

		/// <summary>
		/// Initializes a new instance of the WijSuperPanel class.
		/// </summary>
		public WijSuperPanel()
			: base("wijsuperpanel")
		{
			// The defaults assigned here must match the values the ShouldSerialize methods treat
			// as unchanged, or a freshly created control would serialize its nested options.
			this.AnimationOptions = new SlideAnimation();
			this.ResizableOptions = new ResizeSettings();
			// Handles and Helper are set explicitly, and ShouldSerializeResizableOptions compares
			// against Compass.All and CONST_RESIZE_HELPER.
			this.ResizableOptions.Handles = Compass.All;
			this.ResizableOptions.Helper = CONST_RESIZE_HELPER;

			// The getter would also create the scroller lazily. Assigning it here makes the
			// instance exist before any designer or page code reads it.
			this.HScroller = new HScroller();

			this.VScroller = new VScroller();
		}

		/// <summary>
		/// Determines whether user can resize the SuperPanel.
		/// </summary>
		[WidgetOption("allowResize", false)]
		[Category("Options")]
		[DefaultValue(false)]
		[C1Description("C1SuperPanel.AllowResize")]
		public bool AllowResize
		{
			// Stored under the key "AllowResize"; when nothing was set, false comes back, matching
			// the WidgetOption and DefaultValue defaults.
			get { return this.GetPropertyValue<bool>("AllowResize", false); }
			set
			{
				this.SetPropertyValue<bool>("AllowResize", value);
			}
		}
		/// <summary>
		/// Determines whether to refresh the SuperPanel after scrolling.
		/// </summary>
		[DefaultValue(false)]
		[C1Description("C1SuperPanel.AutoRefresh")]
		[WidgetOption("autoRefresh", false)]
		[Category("Options")]
		public bool AutoRefresh
		{
			get
			{
				return this.GetPropertyValue<bool>("AutoRefresh", false);
			}
			set
			{
				this.SetPropertyValue<bool>("AutoRefresh", value);
			}
		}
		

		/// <summary>
		/// Sets animation options for scrolling.
		/// </summary>
		[WidgetOption("animationOptions")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Options")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[C1Description("C1SuperPanel.AnimationOptions")]
		public SlideAnimation AnimationOptions 
		{
			get
			{
				// Null check recreates a default object, including after the setter has stored
				// null.
				if (this._animationOptions == null)
				{
					this._animationOptions = new SlideAnimation();
				}
				return this._animationOptions;
			}
			set
			{
				// Accepts null without a check; the next read of AnimationOptions then yields a
				// new default SlideAnimation.
				this._animationOptions = value;
			}
		}

		#region Scrollers
		/// <summary>
		/// Gets or sets horizontal scroller in superpanel.
		/// </summary>
		[WidgetOption("hScroller")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[C1Description("C1SuperPanel.HScroller")]
		[Category("Options")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public HScroller HScroller
		{
			get 
			{
				// Same lazy pattern as AnimationOptions: reading HScroller never returns null.
				if (this._hScroller == null)
				{
					this._hScroller = new HScroller();
				}
				return this._hScroller;
			}
			// Replacing the scroller drops any values set on the previous instance.
			set { this._hScroller = value; }
		}

		/// <summary>
		/// Gets or sets vertical scroller in superpanel.
		/// </summary>
		[Category("Options")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[WidgetOption("vScroller")]
		[C1Description("C1SuperPanel.VScroller")]
		public VScroller VScroller
		{
			get 
			{
				// Null is replaced by a new default VScroller on read.
				if (this._vScroller == null)
				{
					this._vScroller = new VScroller();
				}
				return this._vScroller;
			}
			set { this._vScroller = value; }
		}
		#endregion
		

		/// <summary>
		/// Determines whether it is alowed to scroll the SuperPanel contents with keyboard.
		/// </summary>
		[C1Description("C1SuperPanel.KeyboardSupport")]
		[Category("Options")]
		[WidgetOption("keyboardSupport", false)]
		public bool KeyboardSupport
		{
			get
			{
				return this.GetPropertyValue<bool>("KeyboardSupport", false);
			}
			set
			{
				this.SetPropertyValue<bool>("KeyboardSupport", value);
			}
		}
		/// <summary>
		/// Gets or sets a value determining the interval(in milliseconds) between pressing the down key and performing the scrolling.
		/// </summary>
		[DefaultValue(100)]
		[C1Description("C1SuperPanel.KeyDownInterval")]
		[WidgetOption("keyDownInterval", 100)]
		[Category("Options")]
		public int KeyDownInterval
		{
			get
			{
				// No range check: any int, including zero or negative, is stored and passed to the
				// widget as given.
				return this.GetPropertyValue<int>("KeyDownInterval", 100);
			}
			set
			{
				this.SetPropertyValue<int>("KeyDownInterval", value);
			}
		}
		#region MouseWheelSupport

		/// <summary>
		/// Determines whether it is allowed to scroll the superPanel contents with mouse wheel.
		/// </summary>
		[C1Description("C1SuperPanel.MouseWheelSupport")]
		[WidgetOption("mouseWheelSupport", true)]
		[DefaultValue(true)]
		[Category("Options")]
		public bool MouseWheelSupport
		{
			get
			{
				return this.GetPropertyValue<bool>("MouseWheelSupport", true);
			}
			set
			{
				this.SetPropertyValue<bool>("MouseWheelSupport", value);
			}
		}

		#region Event bubbleScrollingEvent

		/// <summary>
		/// Determines whether to bubble scrolling event to element that it is attached to.
		/// </summary>
		[Category("Options")]
		[WidgetOption("bubbleScrollingEvent", true)]
		[DefaultValue(true)]
		[C1Description("C1SuperPanel.BubbleScrollingEvent")]
		public bool BubbleScrollingEvent
		{
			get
			{
				// Default true here, in WidgetOption and in DefaultValue. All three must change
				// together, or the designer's notion of unchanged drifts from the value the widget
				// gets.
				return this.GetPropertyValue<bool>("BubbleScrollingEvent", true);
			}
			set
			{
				this.SetPropertyValue<bool>("BubbleScrollingEvent", value);
			}
		}
		#endregion Event bubbleScrollingEvent
		#endregion

		#region Options for the resizable mechanism
		/// <summary>
		/// Sets options of resizing widget.
		/// </summary>
		[NotifyParentProperty(true)]
		[C1Description("C1SuperPanel.ResizableOptions")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Options")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[WidgetOption("resizeableOptions")]
		public ResizeSettings ResizableOptions
		{
			get
			{
				// Null is replaced by a bare ResizeSettings on read. Its Handles and Helper are
				// not set the way the constructor sets them, so a reset by null shows as changed
				// to ShouldSerializeResizableOptions.
				if (this._resizeSettings == null)
				{
					this._resizeSettings = new ResizeSettings();
				}
				return this._resizeSettings;
			}
			set
			{
				this._resizeSettings = value;
			}
		}
		#endregion

		#region ShowRounder
		/// <summary>
		/// Determines whether to show a rounder between two scrollers.
		/// </summary>
		[DefaultValue(true)]
		[C1Description("C1SuperPanel.ShowRounder")]
		[WidgetOption("showRounder", true)]
		[Category("Options")]
		public bool ShowRounder
		{
			get
			{
				return this.GetPropertyValue<bool>("ShowRounder", true);
			}
			set
			{
				this.SetPropertyValue<bool>("ShowRounder", value);
			}
		}
		#endregion

		#region ShouldSerializeMethods

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeAnimationOptions()
		{
			// Returns true as soon as one field differs. For example, Duration 500 with
			// Easing.Swing and Disabled false gives true, so the inner property is persisted.
			return this.AnimationOptions.Disabled || this.AnimationOptions.Duration != 400 
				|| this.AnimationOptions.Easing != Easing.Swing;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeHScroller()
		{
			// Every scroller field is compared with a literal. The button positions count as
			// unchanged only when their IJsonEmptiable.IsEmpty is true. Reading HScroller here
			// creates an instance if the field is null.
			return this.HScroller.FirstStepChangeFix != 0
				|| this.HScroller.HoverEdgeSpan != 20 || !((IJsonEmptiable)this.HScroller.IncreaseButtonPosition).IsEmpty
				|| !((IJsonEmptiable)this.HScroller.DecreaseButtonPosition).IsEmpty || this.HScroller.ScrollBarPosition != HScrollBarPosition.Bottom
				|| this.HScroller.ScrollBarVisibility != ScrollBarVisibility.Auto
				|| this.HScroller.ScrollLargeChange != 10 || this.HScroller.ScrollMax != 200
				|| this.HScroller.ScrollMin != 0 || this.HScroller.ScrollMinDragLength != 6
				|| this.HScroller.ScrollMode != ScrollMode.ScrollBar
				|| this.HScroller.ScrollSmallChange != 1 || this.HScroller.ScrollValue != 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeVScroller()
		{
			// Mirrors ShouldSerializeHScroller except that the unchanged bar position is Right
			// rather than Bottom.
			return this.VScroller.FirstStepChangeFix != 0
				|| this.VScroller.HoverEdgeSpan != 20 || !((IJsonEmptiable)this.VScroller.IncreaseButtonPosition).IsEmpty
				|| !((IJsonEmptiable)this.VScroller.DecreaseButtonPosition).IsEmpty || this.VScroller.ScrollBarPosition != VScrollBarPosition.Right
				|| this.VScroller.ScrollBarVisibility != ScrollBarVisibility.Auto
				|| this.VScroller.ScrollLargeChange != 10 || this.VScroller.ScrollMax != 200
				|| this.VScroller.ScrollMin != 0 || this.VScroller.ScrollMinDragLength != 6
				|| this.VScroller.ScrollMode != ScrollMode.ScrollBar
				|| this.VScroller.ScrollSmallChange != 1 || this.VScroller.ScrollValue != 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeResizableOptions()
		{
			// AspectRatio uses exact float equality with 1F, so any other stored value, however
			// close, counts as changed. MaxHeight and MaxWidth are unchanged at 0; MinHeight and
			// MinWidth are unchanged at 10.
			return this.ResizableOptions.Animated || this.ResizableOptions.AnimateDuration != 600
				|| this.ResizableOptions.AnimateEasing != Easing.Swing || this.ResizableOptions.AspectRatio != 1F
				|| this.ResizableOptions.AutoHide || this.ResizableOptions.Ghost
				|| this.ResizableOptions.Handles != Compass.All || this.ResizableOptions.Helper != CONST_RESIZE_HELPER
				|| this.ResizableOptions.MaxHeight != 0 || this.ResizableOptions.MaxWidth != 0
				|| this.ResizableOptions.MinHeight != 10 || this.ResizableOptions.MinWidth != 10;
		}
		#endregion
	}
}
