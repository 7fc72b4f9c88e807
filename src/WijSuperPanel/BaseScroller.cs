using System;
using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijSuperPanel
{
	/// <summary>
	/// Represents the base class that settings used in the <see cref="HScroller"/> 
	/// and <see cref="VScroller"/>.
	/// </summary>
	public class BaseScroller : Settings, IJsonSerializable
	{
		#region Options
		private PositionSettings _increaseButtonPosition;
		private PositionSettings _decreaseButtonPosition;


		/// <summary>
		/// The <see cref="PositionSettings"/> class that is used to specifies the position 
		/// of the down- or right-button.
		/// </summary>
		[WidgetOption("increaseButtonPosition")]
		[C1Description("C1SuperPanel.C1ScrollerBase.IncreaseButtonPosition")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PositionSettings IncreaseButtonPosition
		{
			get
			{
				return _increaseButtonPosition ?? (_increaseButtonPosition = new PositionSettings ());
			}

			set
			{
				_increaseButtonPosition = value;
			}
		}

		/// <summary>
		/// The <see cref="PositionSettings"/> class that is using to specifies the position 
		/// of the up- or left-button.
		/// </summary>
		[WidgetOption("decreaseButtonPosition")]
		[C1Description("C1SuperPanel.C1ScrollerBase.DecreaseButtonPosition")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PositionSettings DecreaseButtonPosition
		{
			get
			{
				return _decreaseButtonPosition ?? (_decreaseButtonPosition = new PositionSettings ());
			}

			set
			{
				_decreaseButtonPosition = value;
			}
		}
		/// <summary>
		/// Gets or sets the amount to change the scoll value for small steps, 
		/// only a positive or zero value is permitted.
		/// </summary>
		[WidgetOption("scrollSmallChange", 1)]
		[DefaultValue(1d)]
		[C1Description("C1SuperPanel.C1ScrollerBase.SmallChange")]
		[NotifyParentProperty(true)]
		public double ScrollSmallChange
		{
			get
			{
				double val = GetPropertyValue<double>("ScrollSmallChange", 1);
				// Reads are capped at ScrollLargeChange, so a stored 15 with a large change of 10
				// reads back as 10.
				return Math.Min(val, ScrollLargeChange);
			}
			set
			{
				// The comparison uses the capped value, so storing the value that already reads
				// back is skipped.
				if (ScrollSmallChange != value)
				{
					CheckLessThenZero(value);
					SetPropertyValue<double>("ScrollSmallChange", value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the amount to change the scoll value for large steps, 
		/// only a positive or zero value is permitted.
		/// </summary>
		[WidgetOption("scrollLargeChange", 10)]
		[DefaultValue(10d)]
		[C1Description("C1SuperPanel.C1ScrollerBase.LargeChange")]
		[NotifyParentProperty(true)]
		public double ScrollLargeChange
		{
			get
			{
				double val = GetPropertyValue<double>("ScrollLargeChange", 10);
				// The cap is the span including both ends: with Min 0 and Max 200, at most 201.
				return Math.Min(val, ScrollMax - ScrollMin + 1);
			}
			set
			{
				if (ScrollLargeChange != value)
				{
					CheckLessThenZero(value);
					SetPropertyValue<double>("ScrollLargeChange", value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the current value of the scroll bar.
		/// </summary>
		[WidgetOption("scrollValue", 0)]
		[DefaultValue(0d)]
		[C1Description("C1SuperPanel.C1ScrollerBase.Value")]
		[NotifyParentProperty(true)]
		public double ScrollValue
		{
			get
			{
				double val = GetPropertyValue<double>("ScrollValue", 0);
				// Reads are clamped into [ScrollMin, ScrollMax], so a stored value outside the
				// range never reaches the widget.
				if (val > ScrollMax)
				{
					return ScrollMax;
				}
				if (val < ScrollMin)
				{
					return ScrollMin;
				}
				return val;
			}
			set
			{
				// Negative values are rejected before the range check even when ScrollMin is
				// negative.
				CheckLessThenZero(value);
				if (value > ScrollMax || value < ScrollMin)
				{
					// Unlike the clamped getter, the setter throws, so ScrollMin and ScrollMax
					// must be set before ScrollValue.
					throw new ArgumentOutOfRangeException("Value", " 'Value' should be between 'minimum' and 'maximum'.");
				}
				SetPropertyValue<double>("ScrollValue", value);
			}
		}

		/// <summary>
		/// Gets or sets the max value of the scoll bar.
		/// </summary>
		[WidgetOption("scrollMax", 200)]
		[DefaultValue(200d)]
		[C1Description("C1SuperPanel.C1ScrollerBase.Maximum")]
		[NotifyParentProperty(true)]
		public double ScrollMax
		{
			get
			{
				return GetPropertyValue<double>("ScrollMax", 200);
			}
			set
			{
				if (ScrollMax != value)
				{
					// Lowering Max below Min pulls Min down with it, keeping Min <= Max.
					if (ScrollMin > value)
					{
						SetPropertyValue<double>("ScrollMin", value);
					}
					// Compared against the clamped ScrollValue, then the stored value is written
					// directly to skip the setter's range check.
					if (value < ScrollValue)
					{
						SetPropertyValue<double>("ScrollValue", value);
					}
					// Max is written last, so the checks above read the old Max through the
					// ScrollValue getter.
					SetPropertyValue<double>("ScrollMax", value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the min value of the scoll bar.
		/// </summary>
		[WidgetOption("scrollMin", 0)]
		[DefaultValue(0d)]
		[C1Description("C1SuperPanel.C1ScrollerBase.Minimum")]
		[NotifyParentProperty(true)]
		public double ScrollMin
		{
			get
			{
				return GetPropertyValue<double>("ScrollMin", 0);
			}
			set
			{
				if (ScrollMin != value)
				{
					// Raising Min above Max pushes Max up with it, the mirror of the ScrollMax
					// setter.
					if (ScrollMax < value)
					{
						SetPropertyValue<double>("ScrollMax", value);
					}
					if (value > ScrollValue)
					{
						SetPropertyValue<double>("ScrollValue", value);
					}
					// Min is written last, after the dependent Max and Value adjustments.
					SetPropertyValue<double>("ScrollMin", value);
				}
			}
		}

		/// <summary>
		/// A <see cref="ScrollMode"/> value indicating how the panels scroll.
		/// </summary>
		[WidgetOption("scrollMode", ScrollMode.ScrollBar)]
		[DefaultValue(ScrollMode.ScrollBar)]
		[C1Description("C1SuperPanel.C1ScrollerBase.Mode")]
		[NotifyParentProperty(true)]
		public ScrollMode ScrollMode
		{
			get
			{
				return GetPropertyValue<ScrollMode>("ScrollMode", ScrollMode.ScrollBar);
			}
			set
			{
				SetPropertyValue<ScrollMode>("ScrollMode", value);
			}
		}

		/// <summary>
		/// A <see cref="ScrollBarVisibility"/> value indicating whether the scrollbar are visible.
		/// </summary>
		[WidgetOption("scrollBarVisibility", ScrollBarVisibility.Auto)]
		[DefaultValue(ScrollBarVisibility.Auto)]
		[C1Description("C1SuperPanel.C1ScrollerBase.Visibility")]
		[NotifyParentProperty(true)]
		public ScrollBarVisibility ScrollBarVisibility
		{
			get
			{
				return GetPropertyValue<ScrollBarVisibility>("ScrollBarVisibility", ScrollBarVisibility.Auto);
			}
			set
			{
				SetPropertyValue<ScrollBarVisibility>("ScrollBarVisibility", value);
			}
		}

		/// <summary>
		/// Gets or sets the minimum length, in pixels, of the dragging thumb.
		/// </summary>
		[WidgetOption("scrollMinDragLength", 6)]
		[DefaultValue(6)]
		[C1Description("C1SuperPanel.C1ScrollerBase.MinDragLength")]
		[NotifyParentProperty(true)]
		public int ScrollMinDragLength
		{
			get
			{
				return GetPropertyValue<int>("ScrollMinDragLength", 6);
			}
			set
			{
				SetPropertyValue<int>("ScrollMinDragLength", value);
			}
		}

		/// <summary>
		/// Gets or sets the width, in pixels, of the edge area that reacts to hovering.
		/// </summary>
		[WidgetOption("hoverEdgeSpan", 20)]
		[DefaultValue(20)]
		[C1Description("C1SuperPanel.C1ScrollerBase.HoverEdgeSpan")]
		[NotifyParentProperty(true)]
		public int HoverEdgeSpan
		{
			get
			{
				return GetPropertyValue<int>("HoverEdgeSpan", 20);
			}
			set
			{
				SetPropertyValue<int>("HoverEdgeSpan", value);
			}
		}

		/// <summary>
		/// Gets or sets the fixed value added to the first step change.
		/// </summary>
		[WidgetOption("firstStepChangeFix", 0)]
		[DefaultValue(0)]
		[C1Description("C1SuperPanel.C1ScrollerBase.FirstStepChangeFix")]
		[NotifyParentProperty(true)]
		public int FirstStepChangeFix
		{
			get
			{
				return GetPropertyValue<int>("FirstStepChangeFix", 0);
			}
			set
			{
				SetPropertyValue<int>("FirstStepChangeFix", value);
			}
		}
		#endregion

		#region ShoutSerialize
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeScrollValue()
		{
			// Uses the clamped value, so a stored value that clamps to 0 is not serialized.
			return ScrollValue != 0;
		}
		#endregion

		#region Methods
		private static void CheckLessThenZero(double value)
		{
			// Zero is allowed; only negatives are rejected.
			if (value < 0)
			{
				throw new ArgumentOutOfRangeException("Value", " 'Value' should not be less than 0.");
			}
		}
		#endregion
	}
}
