using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.Localization;
using Juice;
using Juice.Framework;

namespace C1.Web.Dalveno.Juice.WijList
{
    /// <summary>
    /// Widget extender for wijlist.
    /// </summary>
    [TargetControlType(typeof(System.Web.UI.WebControls.Panel))]
    [ToolboxItem(true)]
    [WidgetEvent("itemrendered")]
    [WidgetEvent("selected")]
    [WidgetEvent("focusing")]
    [WidgetEvent("focus")]
    [WidgetEvent("blur")]
    [WidgetEvent("itemrendering")]
    [WidgetEvent("listrendered")]
    public class WijList : WidgetExtenderControlBase
    {
        /// <summary>
        /// Created on first read of ListItems, so the getter never hands back null to the designer
        /// or to the widget option writer.
        /// </summary>
        private List<ListItem> _listItems;


        /// <summary>
        /// Initializes a new instance of the <see cref="WijList"/> class.
        /// </summary>
        public WijList()
            : base("wijlist")
        {
        }

        /// <summary>
        /// A value indicates the selection mode of wijlist.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("selectionMode", SelectionMode.Single)]
        [DefaultValue(SelectionMode.Single)]
        [Description("A value indicates the selection mode of wijlist.")]
        public SelectionMode SelectionMode
        {
            get
            {
                // The fallback here must stay equal to the DefaultValue and WidgetOption defaults
                // above, so that an unset property and the declared default agree.
                return GetPropertyValue("SelectionMode", SelectionMode.Single);
            }
            set
            {
                SetPropertyValue("SelectionMode", value);
            }
        }
        /// <summary>
        /// A value determines whether to auto-size wijlist.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("autoSize", false)]
        [DefaultValue(false)]
        [Description("A value determines whether to auto-size wijlist.")]
        public bool AutoSize
        {
            get
            {
                return GetPropertyValue("AutoSize", false);
            }
            set
            {
                SetPropertyValue("AutoSize", value);
            }
        }
        /// <summary>
        /// A value specifies the max items count to display if autoSize is set to true.
        /// </summary>
        [C1Category("Category.Behavior")]
        [WidgetOption("maxItemsCount", 5)]
        [DefaultValue(5)]
        [Description("A value specifies the max items count to display if autoSize is set to true.")]
        public int MaxItemsCount
        {
            get
            {
                // Used by the widget only when AutoSize is true. The fallback of 5 matches the
                // declared default.
                return GetPropertyValue("MaxItemsCount", 5);
            }
            set
            {
                SetPropertyValue("MaxItemsCount", value);
            }
        }
        /// <summary>
        /// A value determines whether to add ui-state-hover class to list item when mouse enters.
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("addHoverItemClass", true)]
        [DefaultValue(true)]
        [Description("A value determines whether to add ui-state-hover class to list item when mouse enters.")]
        public bool AddHoverItemClass
        {
            get
            {
                return GetPropertyValue("AddHoverItemClass", true);
            }
            set
            {
                SetPropertyValue("AddHoverItemClass", value);
            }
        }
        /// <summary>
        /// A value determines whether to keep item highlight when mouse is leaving list. 
        /// </summary>
        [C1Category("Category.Appearance")]
        [WidgetOption("keepHightlightOnMouseLeave", false)]
        [DefaultValue(false)]
        [Description("A value determines whether to keep item highlight when mouse is leaving list. ")]
        public bool KeepHightlightOnMouseLeave
        {
            get
            {
                return GetPropertyValue("KeepHightlightOnMouseLeave", false);
            }
            set
            {
                SetPropertyValue("KeepHightlightOnMouseLeave", value);
            }
        }
        /// <summary>
        /// An array that specifies the listItem collections of wijlist.
        /// </summary>
        [C1Category("Category.Data")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [WidgetOption("listItems", null)]
        [Description("An array that specifies the listItem collections of wijlist.")]
        public List<ListItem> ListItems
        {
            get
            {
                // Lazy creation means an untouched list costs nothing, and every caller still sees
                // an empty list rather than null.
                if (_listItems == null)
                {
                    _listItems = new List<ListItem>();
                }
                return _listItems;
            }
        }

        /// <summary>
        /// Designer hook found by naming convention. It keeps an empty ListItems collection out of
        /// the persisted markup.
        /// </summary>
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeListItems()
        {
            // The getter never returns null, so in practice the result depends only on the item
            // count.
            if (ListItems == null)
                return false;
            return ListItems.Count > 0;
        }
    }

    /// <summary>
    /// The ListItem Object for Wiimo List.
    /// </summary>
    [Serializable]
    public class ListItem : IJsonSerializable
    {
        /// <summary>
        /// Both fields start as empty strings rather than null, matching their DefaultValue
        /// attributes, so a new item is treated as unchanged.
        /// </summary>
        public ListItem()
        {
            Label = "";
            Value = "";
        }


        /// <summary>
        /// The Label  Property of ListItem for Dalveno List.
        /// </summary>
        [WidgetOption("label", "")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description("The Label Property of ListItem for Dalveno List.")]
        public string Label { get; set; }
        /// <summary>
        /// The Value Property of ListItem for Dalveno List.
        /// </summary>
        [WidgetOption("value", "")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Description("The Value Property of ListItem for Dalveno List.")]
        public string Value { get; set; }

    }
}
