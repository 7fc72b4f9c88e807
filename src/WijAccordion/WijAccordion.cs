using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;

#region HIDE

namespace C1.Web.Dalveno.Juice.WijAccordion
{
	using Juice.Base;
	using global::Juice.Framework;

	/// <summary>
	/// Represents the client WijAccordion widget and its settings.
	/// </summary>
	[TargetControlType(typeof(Panel))]
	[global::System.Drawing.ToolboxBitmapAttribute(typeof(WijAccordion), "Accordion.png")]
	[ToolboxItem(true)]
	[WidgetEvent("beforeSelectedIndexChanged")]
	[WidgetEvent("selectedIndexChanged")]
	public class WijAccordion : WidgetExtenderControlBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WijAccordion"/> class.
		/// </summary>
		public WijAccordion()
			: base("wijaccordion")
		{

		}

		#region ** properties
        /// <summary>
        /// Created lazily by the getter, because the property has no setter and the designer fills
        /// it in place as inner content.
        /// </summary>
        private AnimatedOption _Animated;

		/// <summary>
		///  Determines the animation easing effect; set this option to false in order to disable animation. 
		/// </summary>
        [WidgetOption("animated")]
        [Category("Options")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Determines the animation easing effect; set this option to false in order to disable animation.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AnimatedOption Animated
        {
            get
            {
                // The first read creates the object, so the getter never returns null. The
                // serializer sees a non-null value even when nothing was set.
                if (_Animated == null)
                {
                    _Animated = new AnimatedOption();
                }
                return _Animated;
            }
        }

		/// <summary>
		/// Determines the event that triggers the accordion.
		/// </summary>
        [WidgetOption("event", "click")]
        [Category("Options")]
        [DefaultValue("click")]
        [Description("Determines the event that triggers the accordion.")]
        public string Event
        {
            get
            {
                // The fallback must stay equal to the WidgetOption and DefaultValue attributes. If
                // it differs, the default would be sent to the browser on every render.
                return this.GetPropertyValue("Event", "click");
            }
            set
            {
                this.SetPropertyValue("Event", value);
            }
        }

		/// <summary>
		/// Determines the content expand direction. Available values are top, right,
		///bottom, and left. 
		/// </summary>
        [WidgetOption("expandDirection", ExpandDirection.Bottom)]
        [Category("Options")]
        [DefaultValue(ExpandDirection.Bottom)]
        [Description("Determines the content expand direction. Available values are top, right,\tbottom, and left. ")]
        public ExpandDirection ExpandDirection
        {
            get
            {
                // Bottom matches both attributes, so an unchanged direction is left out of the
                // client options.
                return this.GetPropertyValue("ExpandDirection", ExpandDirection.Bottom);
            }
            set
            {
                this.SetPropertyValue("ExpandDirection", value);
            }
        }

		/// <summary>
		/// Selector for the header element. By using this option you can put header/content
		///elements inside LI tags or into any other more complex html markup. 
		///
		/// Default:.
		/// "> li > :first-child,> :not(li):even"
		/// Type: String.
		/// </summary>
        [WidgetOption("header", "> li > :first-child,> :not(li):even")]
        [Category("Options")]
        [DefaultValue("> li > :first-child,> :not(li):even")]
        [Description("Selector for the header element. By using this option you can put header/content elements inside LI tags or into any other more complex html markup.")]
        public string Header
        {
            get
            {
                // This literal appears three times: in WidgetOption, in DefaultValue and here.
                // Changing only one of them makes the default be serialized.
                return this.GetPropertyValue("Header", "> li > :first-child,> :not(li):even");
            }
            set
            {
                this.SetPropertyValue("Header", value);
            }
        }

		/// <summary>
		/// Determines whether clicking the header will close the currently opened pane
		///(leaving all the accordion's panes closed).
		/// </summary>
        [WidgetOption("requireOpenedPane", true)]
        [DefaultValue(true)]
        [Category("Options")]
        [Description("Determines whether clicking the header will close the currently opened pane (leaving all the accordion's panes closed).")]
        public bool RequireOpenedPane
        {
            get
            {
                // The default true is omitted from output, so only false ever reaches the client.
                return this.GetPropertyValue("RequireOpenedPane", true);
            }
            set
            {
                this.SetPropertyValue("RequireOpenedPane", value);
            }
        }

		/// <summary>
		/// Gets or sets the index of the currently expanded accordion pane.
		/// </summary>
        [WidgetOption("selectedIndex", 0)]
        [Category("Options")]
        [DefaultValue(0)]
        [Description("Gets or sets the index of the currently expanded accordion pane.")]
        public int SelectedIndex
        {
            get
            {
                // Zero is the default and is never sent. No range check is made against the number
                // of panes.
                return this.GetPropertyValue("SelectedIndex", 0);
            }
            set
            {
                this.SetPropertyValue("SelectedIndex", value);
            }
        }
		#endregion
	}
}
#endregion
