/*
 * Holds the six caption-button settings of the dialog: Pin, Maximize, Minimize, Refresh, Toggle
 * and Close. Each button is kept in the inherited Settings property store under its own key, and
 * is filled with a fresh DialogCaptionButton when the object is constructed. Per-button
 * ShouldSerialize checks tell whether a button differs from its plain state. The aggregate of
 * those checks drives IJsonEmptiable.IsEmpty, so an untouched set of caption buttons reports
 * itself as empty.
 */
using System.ComponentModel;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice.WijDialog
{
    public class DialogCaptionButtons : Settings, IJsonEmptiable, IJsonSerializable
    {
        /// <summary>
        /// Prefix for the store keys. Each property joins it with "_" and its own name, so Pin uses
        /// "DialogCaptionButton_Pin". A getter and its setter must build the identical string, or
        /// reads will not see writes.
        /// </summary>
        private const string CAPTION_BUTTONS = "DialogCaptionButton";

        /// <summary>
        /// Assigns through the setters, so every key holds its own DialogCaptionButton instance
        /// from construction onward.
        /// </summary>
        public DialogCaptionButtons()
        {
            Pin = new DialogCaptionButton();
            Maximize = new DialogCaptionButton();
            Minimize = new DialogCaptionButton();
            Refresh = new DialogCaptionButton();
            Toggle = new DialogCaptionButton();
            Close = new DialogCaptionButton();
        }

        #region Public properties

        [NotifyParentProperty(true)]
        [C1Description("C1Dialog.CaptionButton.PinButton")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [global::Juice.Framework.WidgetOption("pin")]
        public DialogCaptionButton Pin
        {
            get
            {
                // The fallback argument is evaluated first, so a new DialogCaptionButton is
                // constructed on every read, whether or not a value is stored. The same applies to
                // the other five getters.
                return this.GetPropertyValue(CAPTION_BUTTONS + "_" + "Pin", new DialogCaptionButton());
            }
            set
            {
                this.SetPropertyValue(CAPTION_BUTTONS + "_" + "Pin", value);
            }
        }

        [NotifyParentProperty(true)]
        [C1Description("C1Dialog.CaptionButton.Maximize")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [global::Juice.Framework.WidgetOption("maximize")]
        public DialogCaptionButton Maximize
        {
            get
            {
                return this.GetPropertyValue(CAPTION_BUTTONS + "_" + "Maximize", new DialogCaptionButton());
            }
            set
            {
                this.SetPropertyValue(CAPTION_BUTTONS + "_" + "Maximize", value);
            }
        }

        [NotifyParentProperty(true)]
        [C1Description("C1Dialog.CaptionButton.Minimize")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [global::Juice.Framework.WidgetOption("minimize")]
        public DialogCaptionButton Minimize
        {
            get
            {
                return this.GetPropertyValue(CAPTION_BUTTONS + "_" + "Minimize", new DialogCaptionButton());
            }
            set
            {
                this.SetPropertyValue(CAPTION_BUTTONS + "_" + "Minimize", value);
            }
        }

        [NotifyParentProperty(true)]
        [C1Description("C1Dialog.CaptionButton.Refresh")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [global::Juice.Framework.WidgetOption("refresh")]
        public DialogCaptionButton Refresh
        {
            get
            {
                return this.GetPropertyValue(CAPTION_BUTTONS + "_" + "Refresh", new DialogCaptionButton());
            }
            set
            {
                this.SetPropertyValue(CAPTION_BUTTONS + "_" + "Refresh", value);
            }
        }

        [NotifyParentProperty(true)]
        [C1Description("C1Dialog.CaptionButton.Toggle")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [global::Juice.Framework.WidgetOption("toggle")]
        public DialogCaptionButton Toggle
        {
            get
            {
                return this.GetPropertyValue(CAPTION_BUTTONS + "_" + "Toggle", new DialogCaptionButton());
            }
            set
            {
                this.SetPropertyValue(CAPTION_BUTTONS + "_" + "Toggle", value);
            }
        }

        [NotifyParentProperty(true)]
        [C1Description("C1Dialog.CaptionButton.Close")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [global::Juice.Framework.WidgetOption("close")]
        public DialogCaptionButton Close
        {
            get
            {
                return this.GetPropertyValue(CAPTION_BUTTONS + "_" + "Close", new DialogCaptionButton());
            }
            set
            {
                this.SetPropertyValue(CAPTION_BUTTONS + "_" + "Close", value);
            }
        }

        #endregion      

        #region Shoud Serialize

        /// <summary>
        /// Private ShouldSerialize&lt;Property&gt; methods are found by name through the component
        /// model. Each one defers to the shared check below for its own button.
        /// </summary>
        private bool ShouldSerializePin()
        {
            return ShouldSerializeCaptionButton(Pin);
        }

        private bool ShouldSerializeMaximize()
        {
            return ShouldSerializeCaptionButton(Maximize);
        }

        private bool ShouldSerializeMinimize()
        {
            return ShouldSerializeCaptionButton(Minimize);
        }

        private bool ShouldSerializeRefresh()
        {
            return ShouldSerializeCaptionButton(Refresh);
        }

        private bool ShouldSerializeToggle()
        {
            return ShouldSerializeCaptionButton(Toggle);
        }  

        private bool ShouldSerializeClose()
        {
            return ShouldSerializeCaptionButton(Close);
        }

        /// <summary>
        /// A button counts as changed when either icon class is anything but string.Empty, or when
        /// it is hidden. Because the test is != string.Empty, a null icon class also counts as
        /// changed. For example, Close with Visible = false and both classes empty returns true.
        /// The button must not be null, since its members are read directly.
        /// </summary>
        private bool ShouldSerializeCaptionButton(DialogCaptionButton button)
        {
            return button.IconClassOff != string.Empty || button.IconClassOn != string.Empty || !button.Visible;
        }

        /// <summary>
        /// True as soon as any one button is changed. || stops at the first true, and the order of
        /// checks does not alter the result.
        /// </summary>
        private bool ShouldSerializeCaptionButtons()
        {
            return ShouldSerializePin() || ShouldSerializeClose() || ShouldSerializeMaximize() || ShouldSerializeMinimize() || ShouldSerializeRefresh() || ShouldSerializeToggle();
        }

        #endregion

        #region IJsonEmptiable Members

        /// <summary>
        /// Empty exactly when no button has an icon class and every button is visible.
        /// </summary>
        bool IJsonEmptiable.IsEmpty
        {
            get
            {
                return !ShouldSerializeCaptionButtons();
            }
        }

        #endregion
    }
}
