using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;
using System.IO;
using System.Web.UI;
using System.Security.Permissions;
using System.Web;
using System.Web.UI.HtmlControls;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using Juice.Framework;
using System.Web.UI.WebControls;
using System.Runtime.Versioning;
using C1.Web.Dalveno.Juice.Base;

namespace C1.Web.Dalveno.Juice
{
    /// <summary>
    /// This abstract class is a base for the Dalveno Jquery extender controls.
    /// </summary>
    public class WidgetExtenderControlBase : JuiceExtender
    {
        /// <summary>
        /// Widget state.
        /// </summary>
        private DalvenoWidgetState widgetState;

        /// <summary>
        /// Paths to the local css files.
        /// </summary>
        private static string[] WIJMOCSS = new string[] {
			"~/Content/themes/aristo/jquery-dalveno.css",
			"~/Content/jquery.dalveno-open.2.0.5.css",
		};
        /// <summary>
        /// Paths to the local debug css files.
        /// </summary>
        private static string[] WIJMODEBUGCSS = new string[] {
			"~/Content/themes/aristo/jquery-dalveno.css",
			"~/Content/jquery.dalveno-open.2.0.5.css",
		};

        /// <summary>
        /// The link to the CDN css.
        /// </summary>
        private static string[] WIJMOCDNCSS = new string[] {
			"themes/aristo/jquery-dalveno.css",
			"jquery.dalveno-open.all.2.0.5.css",
		};

        /// <summary>
        /// The link to the CDN css.
        /// </summary>
        private static string[] WIJMOCDNDEBUGCSS = new string[] {
			"themes/aristo/jquery-dalveno.css",
			"jquery.dalveno-open.all.2.0.5.css",
		};

        /// <summary>
        /// Path to the local js file.
        /// </summary>
        private static string WIJMOJS = "~/Scripts/jquery.dalveno-open.all.2.0.5.min.js";

        /// <summary>
        /// Path to the local debug js file.
        /// </summary>
        private static string WIJMODEBUGJS = "~/Scripts/jquery.dalveno-open.all.2.0.5.min.js";

        /// <summary>
        /// Path to the CDN js file.
        /// </summary>
        private static string WIJMOCDNJS = "jquery.dalveno-open.all.2.0.5.min.js";

        /// <summary>
        /// Path to the CDN debug js file.
        /// </summary>
        private static string WIJMOCNDDEBUGJS = "jquery.dalveno-open.all.2.0.5.min.js";



        /// <summary>
        /// Initializes a new instance of the <see cref="T:C1.Web.Dalveno.Juice.WidgetExtenderControlBase"/> class.
        /// <para><b>Notes to Inheritors:</b> When inheriting from <see cref="T:C1.Web.Dalveno.Juice.WidgetExtenderControlBase"/>,
        /// call the base class constructor with relevant parameters.</para>
        /// </summary>
        /// <param name="widgetName">
        /// Name of this Dalveno Jquery widget.
        /// </param>
        protected WidgetExtenderControlBase(string widgetName) : base(widgetName)
        {
            // Holds the widget state used to build the options dictionary in
            // SaveOptionsAsDictionary.
            this.widgetState = new DalvenoWidgetState();
        }

        #region ** Dalveno related public properties (taken from the ExtenderControlBase).
        /// <summary>
        /// Gets or sets the name of the theme that will be used to style widgets.
        /// Available themes: aristo / midnight / ui-lightness.
        /// Note, only one theme can be used for the whole page at one time.
        /// Please, make sure that all widget extenders have the same Theme value.
        /// </summary>
        [DefaultValue("aristo")]
        [TypeConverter(typeof(DalvenoThemeNameConverter))]
        [Category("Behavior")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Name of the theme that will be used to style widgets. " +
        "Available themes: aristo / midnight / ui-lightness. " +
        "Note, only one theme can be used for the whole page at one time. " +
        "Please, make sure that all widget extenders have the same Theme value.")]
        public new virtual string Theme
        {
            get
            {
                    // Read on every access: at runtime the session cache wins, then web.config,
                    // then "aristo".
                    return WebConfigWorker.ReadAppSetting(this, "DalvenoTheme", "aristo");
            }
            set
            {
                // prevent unnecessay actions in case the value did not change
                if (this.Theme != value)
                {
                    WebConfigWorker.WriteAppSetting(this, "DalvenoTheme", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the framework CSS and JS modules will be taken from the 
        /// CDN (content delivery network) instead of being loaded from the local path.
        /// Please, note CDN cannot be used when using framework in design mode.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Determines whether this extender loads client script references from CDN.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool UseCDN
        {
            get
            {
                    // bool.Parse throws FormatException if the setting holds anything other than
                    // "true" or "false" in any case.
                    return bool.Parse(WebConfigWorker.ReadAppSetting(this, "DalvenoUseCDN", "false"));
            }
            set
            {
                // prevent unnecessay actions in case the value did not change
                if (this.UseCDN != value)
                {
                    // bool.ToString gives "True" or "False", which bool.Parse reads back.
                    WebConfigWorker.WriteAppSetting(this, "DalvenoUseCDN", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets Content Delivery Network path.
        /// </summary>
        [DefaultValue("http://cdn.dalveno.com/")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("Behavior")]
        [Description("Content Delivery Network path.")]
        public virtual string CDNPath
        {
            get
            {
                    // The CSS and script file names are appended directly, so this value must end
                    // with a slash.
                    return WebConfigWorker.ReadAppSetting(this, "DalvenoCDNPath", "http://cdn.dalveno.com/");
            }
            set
            {
                // prevent unnecessay actions in case the value did not change
                if (this.CDNPath != value)
                {
                    WebConfigWorker.WriteAppSetting(this, "DalvenoCDNPath", value);
                }
            }
        }
        #endregion ** Dalveno related public properties (taken from the ExtenderControlBase).


        /// <summary>
        /// Indicates whether the extender is enabled.
        /// The default value is: true.
        /// </summary>
        [WidgetOption("enabled")]
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Indicates whether the extender is enabled.")]
        public virtual bool Enabled
        {
            // Stored in ViewState, so it survives postbacks, unlike the web.config-backed settings
            // above.
            get { return this.GetPropertyValue<bool>("Enabled", true); }
            set { this.SetPropertyValue<bool>("Enabled", value); }
        }




        #region ** Dalveno related protected methods (taken from the ExtenderControlBase and the WidgetBase).

        /// <summary>
        /// Raises the System.Web.UI.Control.PreRender event and registers the extender
        /// control with the ScriptManager control.
        /// </summary>
        /// <param name="e">
        /// An System.EventArgs object that contains the event data.
        /// </param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Runs after base PreRender so the links are added before the header renders.
            EnsureCssLink();
        }

        /// <summary>
        /// Registers style sheets from run-time script.
        /// </summary>
        /// <param name="cssUrl">Link to the style sheet.</param>
        /// <param name="cssID">Link ID which will be used as style sheet ID.</param>
        public void RegisterRunTimeStyleSheet(string cssUrl, string cssID)
        {
            // Stylesheets go into the server-side head, so the page must have head runat="server".
            if (this.Page.Header == null)
            {
                throw new HttpException("Document header is not found. Make sure that HEAD element is declared on the page and it has runat=\"server\" attribute.");
            }

            int index = 0;

            bool alreadyExists = false;
            int i = 0;
            foreach (System.Web.UI.Control c in this.Page.Header.Controls)
            {
                if (c.GetType() == typeof(HtmlLink))
                {
                    // Points just after the last HtmlLink seen, so new links keep the order of
                    // earlier ones; with no links the insert is at position 0.
                    index = i + 1;
                    // A matching ID stops the scan, so each ID is added once per page even when
                    // several extenders register it.
                    if (c.ID == cssID)
                    {
                        alreadyExists = true;
                        break;
                    }
                }

                i++;
            }
            if (!alreadyExists)
            {
                HtmlLink l = new HtmlLink();
                l.Attributes["type"] = "text/css";
                l.Attributes["rel"] = "stylesheet";
                l.Attributes["href"] = cssUrl;

                // The class "dalveno-stylesheet-" plus the ID marks the link, e.g.
                // "dalveno-stylesheet-dalveno_theme".
                l.Attributes["class"] = "dalveno-stylesheet-" + cssID;
                l.ID = cssID;

                this.Page.Header.Controls.AddAt(index, l);
            }

        }


        /// <summary>
        /// Makes sure that Js and CSS framwework modules are added to the head element.
        /// </summary>
        protected virtual void EnsureCssLink()
        {
            // Must have at least as many IDs as WIJMOCSS has entries, or indexing pids throws; the
            // IDs map in order to the theme and widget sheets.
            string[] pids = new string[] { "dalveno_theme", "dalveno_widgets" };
            for (int i = 0; i < WIJMOCSS.Length; i++)
            {
                string cssUrl = this.GetCssUrl(i);
                this.RegisterRunTimeStyleSheet(cssUrl, pids[i]);
            }
        }

        /// <summary>
        /// Gets the correct url for the css with the specified index from the defaults arrays based on
        /// debuging and useCDN options.
        /// </summary>
        /// <param name="index">Url index.</param>
        /// <returns>CSS url.</returns>
        private string GetCssUrl(int index)
        {
            bool isDebug = HttpContext.Current.IsDebuggingEnabled;
            // CDN use is decided by UseCDN: a CDN link is CDNPath and the CDN file name.
            string cssUrl = this.UseCDN ? (isDebug ? this.CDNPath + WidgetExtenderControlBase.WIJMOCDNDEBUGCSS[index] : this.CDNPath + WidgetExtenderControlBase.WIJMOCDNCSS[index]) :
             this.Page.ResolveUrl(isDebug ? WidgetExtenderControlBase.WIJMODEBUGCSS[index] : WidgetExtenderControlBase.WIJMOCSS[index]);

            // The theme stylesheet's path names the Theme in place of aristo.
            return cssUrl.Replace("themes/aristo/", "themes/" + this.Theme + "/");
        }

        /// <summary>
        /// Gets the list of the Dalveno script references to render.
        /// <para><b>Note to Inheritors:</b> When overriding, call the base class version of the method first.
        /// Use this method to register Dalveno's javascript file.</para>
        /// </summary>
        /// <returns>A list of the <see cref="T:System.Web.UI.ScriptReference"/> objects to render.</returns>
        protected override IEnumerable<System.Web.UI.ScriptReference> GetScriptReferences()
        {
            // The Dalveno script comes after the base references, so whatever they load first is
            // available to it.
            List<ScriptReference> l = base.GetScriptReferences().ToList();
            l.Add(new ScriptReference(GetJsUrl()));
            return l;
        }

        private string GetJsUrl()
        {
            bool isDebug = HttpContext.Current.IsDebuggingEnabled;
            string url = this.UseCDN ? (isDebug ? this.CDNPath + WIJMOCNDDEBUGJS : this.CDNPath + WIJMOCDNJS) :
                this.Page.ResolveUrl(isDebug ? WIJMODEBUGJS : WIJMOJS);

            return url;
        }
        #endregion ** Dalveno related protected methods (taken from the ExtenderControlBase).




        #region ** Dalveno related protected methods (taken from the WidgetBase).

        /// <summary>
        /// Returns all settable option names and values in the form of <see cref="T:System.Collections.Generic.Dictionary`2"/>.
        /// <para><b>Notes to Inheritors:</b> Typically, this method is overriden in order to save only settable options.
        /// Calling the base class <see cref="M:DalvenoWidgetBase.SaveOptionsAsDictionary"/> method 
        /// will save all widget options regardless of their inner state. </para>
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.Dictionary`2"/> containing all settable option names and values.
        /// </returns>
        protected override IDictionary<string, object> SaveOptionsAsDictionary()
        {
            return this.widgetState.SaveOptionsAsDictionary(this);
        }

        /// <summary>
        /// Sets default options for the framework control when there is no configuration manager installed.
        /// </summary>
        protected override void SetDefaultOptions()
        {
        }

        /// <summary>
        /// Method is part of the <see cref="T:System.Web.UI.IPostBackDataHandler"/> implementation.
        /// <para><b>Notes to Inheritors:</b> Override this method to enable processing of post data posted back from the client
        /// side. For example, a value of a Dalveno server control (and framework widget, of course) will be changed
        /// if corresponding Dalveno widget on the client side was changed and server post back was raised.</para>
        /// </summary>
        /// <param name="postDataKey">
        /// The key identifier for the control.
        /// </param>
        /// <param name="postCollection">
        /// The collection of all incoming name values.
        /// </param>
        /// <returns>
        /// Always returns false.
        /// </returns>
        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // Posted data never marks the control as changed, so no change event is raised.
            return false;
        }

        #endregion


        /// <summary>
        /// Gets property "value" from the viewstate using specified property name.
        /// </summary>
        /// <typeparam name="V">
        /// Type of the property (of "value") to get.
        /// </typeparam>
        /// <param name="propertyName">
        /// Name of "value" to get.
        /// </param>
        /// <param name="nullValue">
        /// Default (and null) "value".
        /// This "value" will be returned as actual "value" if there is no "value" in the viewstate associated with the specified property name.
        /// </param>
        /// <returns>
        /// Property (of "value") by specified name.
        /// </returns>
        public V GetPropertyValue<V>(string propertyName, V nullValue)
        {
            // Same rule as Settings: a stored null counts as unset and yields nullValue.
            if (this.ViewState[propertyName] == null)
            {
                return nullValue;
            }
            else
            {
                return (V)this.ViewState[propertyName];
            }
        }

        /// <summary>
        /// Sets specified property "value" to the viewstate using specified property name.
        /// </summary>
        /// <typeparam name="V">
        /// Type of the property (of "value") to set.
        /// </typeparam>
        /// <param name="propertyName">
        /// Name of "value" to set.
        /// </param>
        /// <param name="value">
        /// Property (of "value") to set by specified name.
        /// </param>
        public void SetPropertyValue<V>(string propertyName, V value)
        {
            this.ViewState[propertyName] = value;
        }

    }
}
