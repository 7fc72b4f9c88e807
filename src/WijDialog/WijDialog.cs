/*
 * Configures the "wijdialog" client widget that is attached to a Panel. Scalar options such as
 * size, modality and show/hide effects are kept in the inherited property store, each with a
 * literal fallback. The nested objects (the two animations, the caption buttons and the button
 * list) live in private fields and are created lazily. The public ShouldSerialize methods compare
 * those objects with their default state, so untouched settings are left out of persisted markup.
 * The WidgetEvent attributes declare the client events the widget exposes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijDialog
{
    /// <summary>
    /// Each attribute names one client-side event of the dialog widget.
    /// </summary>
    [WidgetEvent("resizeStart")]
    [WidgetEvent("beforeClose")]
    [WidgetEvent("open")]
    [WidgetEvent("focus")]
    [WidgetEvent("dragStart")]
    [WidgetEvent("drag")]
    [WidgetEvent("dragStop")]
    [WidgetEvent("resize")]
    [WidgetEvent("resizeStop")]
    [WidgetEvent("close")]
    [TargetControlType(typeof(Panel))]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(WijDialog), "Dialog.png")]
    public class WijDialog : WidgetExtenderControlBase
    {
        #region Constructors

        /// <summary>
        /// Passes the widget name to the base class. It then assigns the three nested objects
        /// through their setters, so the backing fields are set before any getter runs.
        /// </summary>
        public WijDialog() : base("wijdialog") 
        {
            CaptionButtons = new DialogCaptionButtons();
            CollapsingAnimation = new Animation();
            ExpandingAnimation = new Animation();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The default 300 appears both in DefaultValue and in the getter fallback. Change them
        /// together, so the designer's idea of "unchanged" matches what the getter returns.
        /// </summary>
        [C1Description("C1Dialog.Width")]
        [WidgetOption("width")]
        [DefaultValue(300)]
        [Category("Options")]
        public int Width
        {
            get
            {
                return this.GetPropertyValue("Width", 300);
            }
            set
            {
                this.SetPropertyValue("Width", value);
            }
        }

        /// <summary>
        /// A height of 0 is the stored fallback. Like Width, its option attribute carries no
        /// default argument.
        /// </summary>
        [C1Description("C1Dialog.Height")]
        [DefaultValue(0)]
        [Category("Options")]
        [WidgetOption("height")]
        public int Height
        {
            get
            {
                return this.GetPropertyValue("Height", 0);
            }
            set
            {
                this.SetPropertyValue("Height", value);
            }
        }

        /// <summary>
        /// Sent under the client name "autoOpen", not "showOnLoad". The default true is repeated in
        /// DefaultValue, WidgetOption and the getter, and all three should stay equal.
        /// </summary>
        [C1Description("C1Dialog.ShowOnLoad")]
        [DefaultValue(true)]
        [WidgetOption("autoOpen", true)]
        [Category("Options")]
        public bool ShowOnLoad
        {
            get
            {
                return this.GetPropertyValue("ShowOnLoad", true);
            }
            set
            {
                this.SetPropertyValue("ShowOnLoad", value);
            }
        }

        [WidgetOption("draggable", true)]
        [C1Description("C1Dialog.Draggable")]
        [Category("Options")]
        [DefaultValue(true)]
        public bool Draggable
        {
            get
            {
                return this.GetPropertyValue("Draggable", true);
            }
            set
            {
                this.SetPropertyValue("Draggable", value);
            }
        }

        [Category("Options")]
        [C1Description("C1Dialog.ContentUrl")]
        [WidgetOption("contentUrl", "")]
        [DefaultValue("")]
        public string ContentUrl
        {
            get
            {
                return this.GetPropertyValue("ContentUrl", string.Empty);
            }
            set
            {
                this.SetPropertyValue("ContentUrl", value);
            }
        }

        [C1Description("C1Dialog.Title")]
        [WidgetOption("title", "")]
        [Category("Options")]
        [DefaultValue("")]
        public string Title
        {
            get
            {
                return this.GetPropertyValue("Title", string.Empty);
            }
            set
            {
                this.SetPropertyValue("Title", value);
            }
        }

        [DefaultValue(false)]
        [C1Description("C1Dialog.Modal")]
        [WidgetOption("modal", false)]
        [Category("Options")]
        public bool Modal
        {
            get
            {
                return this.GetPropertyValue("Modal", false);
            }
            set
            {
                this.SetPropertyValue("Modal", value);
            }
        }

        [Category("Options")]
        [DefaultValue(true)]
        [C1Description("C1Dialog.Resizable")]
        [WidgetOption("resizable", true)]
        public bool Resizable
        {
            get
            {
                return this.GetPropertyValue("Resizable", true);
            }
            set
            {
                this.SetPropertyValue("Resizable", value);
            }
        }

        [C1Description("C1Dialog.Stack")]
        [WidgetOption("stack", false)]
        [DefaultValue(false)]
        [Category("Options")]
        public bool Stack
        {
            get
            {
                return this.GetPropertyValue("Stack", false);
            }
            set
            {
                this.SetPropertyValue("Stack", value);
            }
        }

        /// <summary>
        /// Defaults to 1000 here, while WijDropdown's ZIndex defaults to 0. Each control keeps its
        /// own fallback.
        /// </summary>
        [DefaultValue(1000)]
        [Category("Options")]
        [WidgetOption("zIndex", 1000)]
        [C1Description("C1Dialog.ZIndex")]
        public int ZIndex
        {
            get 
            {
                return this.GetPropertyValue("ZIndex", 1000);
            }
            set 
            {
                this.SetPropertyValue("ZIndex", value);
            }
        }

        /// <summary>
        /// Fallback 0, the same as MaxWidth. MinHeight and MinWidth fall back to 150.
        /// </summary>
        [DefaultValue(0)]
        [Category("Options")]
        [C1Description("C1Dialog.MaxHeight")]
        [WidgetOption("maxHeight", 0)]
        public int MaxHeight
        {
            get
            {
                return this.GetPropertyValue("MaxHeight", 0);
            }
            set
            {
                this.SetPropertyValue("MaxHeight", value);
            }
        }

        [C1Description("C1Dialog.MaxWidth")]
        [DefaultValue(0)]
        [WidgetOption("maxWidth", 0)]
        [Category("Options")]
        public int MaxWidth
        {
            get
            {
                return this.GetPropertyValue("MaxWidth", 0);
            }
            set
            {
                this.SetPropertyValue("MaxWidth", value);
            }
        }

        [DefaultValue(150)]
        [WidgetOption("minHeight", 150)]
        [Category("Options")]
        [C1Description("C1Dialog.MinHeight")]
        public int MinHeight
        {
            get
            {
                return this.GetPropertyValue("MinHeight", 150);
            }
            set
            {
                this.SetPropertyValue("MinHeight", value);
            }
        }

        [C1Description("C1Dialog.MinWidth")]
        [DefaultValue(150)]
        [WidgetOption("minWidth", 150)]
        [Category("Options")]
        public int MinWidth
        {
            get
            {
                return this.GetPropertyValue("MinWidth", 150);
            }
            set
            {
                this.SetPropertyValue("MinWidth", value);
            }
        }

        [DefaultValue(true)]
        [C1Description("C1Dialog.CloseOnEscape")]
        [WidgetOption("closeOnEscape", true)]
        [Category("Options")]
        public bool CloseOnEscape
        {
            get
            {
                return this.GetPropertyValue("CloseOnEscape", true);
            }
            set
            {
                this.SetPropertyValue("CloseOnEscape", value);
            }
        }

        [DefaultValue("")]
        [C1Description("C1Dialog.CloseText")]
        [Category("Options")]
        [WidgetOption("closeText", "")]
        public string CloseText
        {
            get
            {
                return this.GetPropertyValue("CloseText", string.Empty);
            }
            set
            {
                this.SetPropertyValue("CloseText", value);
            }
        }

        /// <summary>
        /// Show and Hide both default to the string "blind" in three places each.
        /// </summary>
        [DefaultValue("blind")]
        [C1Description("C1Dialog.Show")]
        [WidgetOption("show", "blind")]
        [Category("Options")]
        public string Show
        {
            get
            {
                return this.GetPropertyValue("Show", "blind");
            }
            set
            {
                this.SetPropertyValue("Show", value);
            }
        }

        [Category("Options")]
        [C1Description("C1Dialog.Hide")]
        [DefaultValue("blind")]
        [WidgetOption("hide", "blind")]
        public string Hide
        {
            get
            {
                return this.GetPropertyValue("Hide", "blind");
            }
            set
            {
                this.SetPropertyValue("Hide", value);
            }
        }

        /// <summary>
        /// Backing field for CollapsingAnimation. It is kept outside the property store so the
        /// getter can create it on demand.
        /// </summary>
        private Animation _collapsingAnimation;
        [WidgetOption("collapsingAnimation")]
        [C1Description("C1Dialog.CollapsingAnimation")]
        [Category("Options")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Animation CollapsingAnimation
        {
            get
            {
                // Setting the property to null does not stick: the next read builds a fresh
                // Animation.
                if (this._collapsingAnimation == null)
                {
                    this._collapsingAnimation = new Animation();
                }
                return this._collapsingAnimation;
            }
            set
            {
                this._collapsingAnimation = value;
            }
        }

        private Animation _expandingAnimation;
        [WidgetOption("expandingAnimation")]
        [C1Description("C1Dialog.ExpandingAnimation")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Animation ExpandingAnimation
        {
            get
            {
                if (this._expandingAnimation == null)
                {
                    this._expandingAnimation = new Animation();
                }
                return this._expandingAnimation;
            }
            set
            {
                this._expandingAnimation = value;
            }
        }


        /// <summary>
        /// Same lazy pattern as the animations. Whether the caption buttons persist is decided
        /// inside DialogCaptionButtons through IJsonEmptiable, not by a method here.
        /// </summary>
        private DialogCaptionButtons _captionButtons;
        [WidgetOption("captionButtons")]
        [C1Description("C1Dialog.CaptionButtons")]
        [Category("Options")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DialogCaptionButtons CaptionButtons
        {
            get
            {
                if (_captionButtons == null)
                {
                    _captionButtons = new DialogCaptionButtons();
                }
                return _captionButtons;
            }
            set
            {
                _captionButtons = value;
            }
        }

        /// <summary>
        /// The property has no setter, so markup and designers fill the same list instance that the
        /// getter creates on first use.
        /// </summary>
        private List<DialogButton> _buttons;
        [WidgetOption("buttons")]
        [C1Description("C1Dialog.Buttons")]
        [Category("Options")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<DialogButton> Buttons
        {
            get
            {
                if (this._buttons == null)
                {
                    this._buttons = new List<DialogButton>();
                }
                return this._buttons;
            }
        }
        #endregion

        #region should Serialize
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeExpandingAnimation()
        {
            // True when any part differs from the assumed defaults: animation enabled, effect
            // "slide", duration 400, no extra options, and Swing easing. For example, only
            // Duration = 500 gives true. These literals must match what a new Animation holds, or
            // an untouched animation is persisted.
            return this.ExpandingAnimation.Animated.Disabled || this.ExpandingAnimation.Animated.Effect != "slide" || this.ExpandingAnimation.Duration != 400 || this.ExpandingAnimation.Option.Count != 0 || this.ExpandingAnimation.Easing != Easing.Swing;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeCollapsingAnimation()
        {
            // Same comparison as for ExpandingAnimation, applied to the collapsing animation.
            return this.CollapsingAnimation.Animated.Disabled || this.CollapsingAnimation.Animated.Effect != "slide" || this.CollapsingAnimation.Duration != 400 || this.CollapsingAnimation.Option.Count != 0 || this.CollapsingAnimation.Easing != Easing.Swing;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeButtons()
        {
            // Reading Buttons creates the list if needed, so this check never sees null. An empty
            // list returns false.
            return this.Buttons.Count > 0;
        }

        #endregion
           
    }
}
