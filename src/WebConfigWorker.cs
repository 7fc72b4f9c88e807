/*
 * Reads and writes string app settings for the widget controls, choosing a path by whether
 * HttpContext.Current exists. At run time, writes go only to the static in-memory cache, and reads
 * check that cache before web.config; the theme key is cached per session. With no HTTP context,
 * as in the designer, writes go into the site's web.config through the IWebApplication service
 * found on the control or its nearest sited parent, and reads open that same file.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;

namespace C1.Web.Dalveno.Juice
{
	using System.Collections;
	using System.ComponentModel;
    using System.IO;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Windows.Forms;

	internal class WebConfigWorker
    {
	    /// <summary>
	    /// Static and shared by all requests; entries are never removed. Synchronized, since
	    /// concurrent requests may write to it.
	    /// </summary>
	    private static Hashtable _runtimeCache = Hashtable.Synchronized(new Hashtable());

	    /// <summary>
	    /// Lookup order is the session theme entry, then the shared cache entry, then the opened
	    /// web.config, then WebConfigurationManager.AppSettings, and finally defaultValue when
	    /// every source gives null or empty.
	    /// </summary>
	    internal static string ReadAppSetting(System.Web.UI.Control control, string strKey, string defaultValue)
		{

            if (HttpContext.Current != null)
            {
                // runtime mode.
                if (("DalvenoTheme" == strKey) && (control.Page != null))
                {
                    // The session key is the setting name plus the session ID, so DalvenoTheme
                    // with session x1 becomes DalvenoThemex1, and one session's theme does not
                    // reach another.
                    if (_runtimeCache[strKey + control.Page.Session.SessionID] != null)
                    {
                        return (string)_runtimeCache[strKey + control.Page.Session.SessionID];
                    }                    
                }
                // The theme key also reaches this check when it has no session entry, so a theme
                // written while control.Page was null serves every session that has none of its
                // own.
                if (_runtimeCache[strKey] != null)
                {
                    return (string)_runtimeCache[strKey];
                }
				
            }

			string str = string.Empty;
            // Any exception while opening or reading is dropped and leaves str empty, so the
            // lookup falls through to the next source.
            try
            {
                Configuration config = WebConfigWorker.OpenWebConfig(control, true);

                if (config.AppSettings.Settings[strKey] != null)
                {
                    str = config.AppSettings.Settings[strKey].Value;
                }
            }
            catch (Exception)
            {
            }
            
			// An empty value in the opened file counts as unset, so an empty entry still falls
			// back.
			if (string.IsNullOrEmpty(str))
			{
                str = WebConfigurationManager.AppSettings[strKey];
			}

			if (!string.IsNullOrEmpty(str))
			{
				return str;
			}
			else
			{
				return defaultValue;
			}
		}

        /// <summary>
        /// The presence of an HTTP context decides the target: the in-memory cache at run time, or
        /// the web.config file in design mode.
        /// </summary>
        internal static void WriteAppSetting(System.Web.UI.Control control, string strKey, string value)
        {
            if (HttpContext.Current == null)
            {
                _designMode_WriteAppSetting(control, strKey, value);
            }
            else
            {
                _runtimeMode_WriteAppSetting(control, strKey, value);
            }
        }

        private static Configuration OpenWebConfig(System.Web.UI.Control control, bool isReadOnly)
        {
            Configuration cfg = null;
            if (HttpContext.Current == null)
            {
                ISite site = WebConfigWorker.GetSite(control);
                IWebApplication webApplication = (IWebApplication)site.GetService(typeof(IWebApplication));
                cfg = webApplication.OpenWebConfiguration(isReadOnly);
            }
            else
            {
                cfg = WebConfigurationManager.OpenWebConfiguration(System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath);
            }
            return cfg;
        }

		/// <summary>
		/// Run-time writes never touch web.config, so these values last only as long as the static
		/// cache.
		/// </summary>
		private static void _runtimeMode_WriteAppSetting(System.Web.UI.Control control, string strKey, string value)
		{
			if ("DalvenoTheme" == strKey && control.Page != null)
			{
                _runtimeCache[strKey + control.Page.Session.SessionID] = value;
			}
			else
			{
                _runtimeCache[strKey] = value;
			}
		}

		private static void _designMode_WriteAppSetting(System.Web.UI.Control control, string strKey, string value)
		{
            try
            {
                // this code is called to change a key in the web.config file of the 
                // website-in-design. this allows to store site-specific settings and
                // stylesheets.
                FileInfo fi = null;
                try
                {
                    fi = new FileInfo(WebConfigWorker.GetWebConfigPhysicalFilePath(control));
                    // A read-only web.config is written only after the user agrees to clear its
                    // read-only flag; declining returns with nothing saved.
                    if (fi.IsReadOnly)
                    {
                        if (System.Windows.Forms.MessageBox.Show(string.Format("Do you want to make web.config writable in order to change setting {0} to {1}?", strKey, value),
                        "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            fi.IsReadOnly = false;
                        }
                        else
                        {
                            return;
                        }
                    }

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Unable to make web.config file writable ({0}).", ex.Message),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // open the configuration
                Configuration cfg = WebConfigWorker.OpenWebConfig(control, false);
                AppSettingsSection section = cfg.AppSettings;

                // An existing key is overwritten in place and a missing key is added, so repeated
                // writes keep a single entry.
                if (section != null)
                {
                    if (section.Settings[strKey] != null)
                    {
                        section.Settings[strKey].Value = value;
                    }
                    else
                    {
                        section.Settings.Add(strKey, value);
                    }
                }

                // save the configuration
                cfg.Save(ConfigurationSaveMode.Minimal);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Unable to change web.config file ({0}).", ex.Message));
                // The error is shown to the user and is still passed on to the caller.
                throw ex;
            }
		}

        /// <summary>
        /// Resolves the same file that OpenWebConfig opens, so the read-only check and the save act
        /// on one path.
        /// </summary>
        private static string GetWebConfigPhysicalFilePath(System.Web.UI.Control control)
        {
            if (HttpContext.Current == null)
            {
                // Walks up the parents for a site, as OpenWebConfig does.
                IWebApplication webApplication = (IWebApplication)WebConfigWorker.GetSite(control).GetService(typeof(IWebApplication));
                return webApplication.OpenWebConfiguration(true).FilePath;
            }
            else
            {
                return WebConfigurationManager.OpenWebConfiguration(System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath).FilePath;
            }
        }

        /// <summary>
        /// Returns the control's own site or the first sited ancestor, or null when no control in
        /// the chain has one.
        /// </summary>
        private static ISite GetSite(System.Web.UI.Control webControl)
        {
            if (webControl.Site != null)
            {
                return webControl.Site;
            }

            System.Web.UI.Control parent = webControl.Parent;
            while (parent != null)
            {
                if (parent.Site != null)
                {
                    return parent.Site;
                }
                parent = parent.Parent;
            }

            return null;
        }
	}
}
