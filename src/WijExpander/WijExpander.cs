/*
 * Attaches the "wijexpander" client widget to a Panel and exposes its options. AllowExpand,
 * ContentUrl, Expanded and ExpandDirection are kept in the inherited property store with literal
 * fallbacks. Animated is a lazily created object held in a field. The four WidgetEvent attributes
 * declare the before and after collapse and expand events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijExpander
{
    [TargetControlType(typeof(Panel))]
    [ToolboxBitmap(typeof(WijExpander), "Expander.png")]
    [ToolboxItem(true)]
    [WidgetEvent("beforeCollapse")]
    [WidgetEvent("beforeExpand")]
    [WidgetEvent("afterCollapse")]
    [WidgetEvent("afterExpand")]
    public class WijExpander : WidgetExtenderControlBase
    {
        #region Constructors

        public WijExpander() : base("wijexpander") { }

        #endregion

        #region Public properties

        /// <summary>
        /// Created on first read of Animated. It has no setter, so its contents are changed only
        /// through the returned instance.
        /// </summary>
        private AnimatedOption _Animated;

        [DefaultValue(true)] 
		[WidgetOption("allowExpand", true)] 
		[Category("Options")] 
		[C1Description("Expander.AllowExpand", "Determines if the widget can expand. Set this option to false if you want to disable collapse/expand ability.")] 
		public bool AllowExpand
		{
			get
			{
				return this.GetPropertyValue("AllowExpand", true);
			}
			set
			{
                this.SetPropertyValue("AllowExpand", value);
			}
		}

		/// <summary>
		/// Because this property uses Attribute persistence with Content visibility, its
		/// sub-properties are written as attributes on the control tag rather than as a nested
		/// element.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Options")]
		[PersistenceMode(PersistenceMode.Attribute)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[Description("Determines the animation easing effect; set this option to false in order to disable animation.")]
		[WidgetOption("animated")]
		public AnimatedOption Animated
		{
			get
			{
				if (this._Animated == null)
				{
                    this._Animated = new AnimatedOption();
				}
				return this._Animated;
			}
		}

        [Description("Determines the URL to the external content. For example, http://veltenor.com/ for the VelteNor Web site.")] 
		[DefaultValue("")] 
		[WidgetOption("contentUrl", "")] 
		[Category("Options")] 
		[UrlProperty]
		public string ContentUrl
		{
			get
			{
				return this.GetPropertyValue("ContentUrl", "");
			}
			set
			{
                this.SetPropertyValue("ContentUrl", value);
			}
        }

        [Description("Determines the visibility state of the content panel. If true, the content element is visible.")] 
		[Category("Options")] 
		[DefaultValue(true)] 
		[WidgetOption("expanded", true)] 
		public bool Expanded
		{
			get
			{
				return this.GetPropertyValue("Expanded", true);
			}
			set
			{
                this.SetPropertyValue("Expanded", value);
			}
		}

        [Description("Determines the content expand direction. Available values are top, right,\tbottom, and left. ")] 
		[Category("Options")] 
		[DefaultValue(ExpandDirection.Bottom)] 
		[WidgetOption("expandDirection", ExpandDirection.Bottom)] 
		public ExpandDirection ExpandDirection
		{
			get
			{
				return this.GetPropertyValue("ExpandDirection", ExpandDirection.Bottom);
			}
			set
			{
                this.SetPropertyValue("ExpandDirection", value);
			}
		}

		#endregion

	}
}
