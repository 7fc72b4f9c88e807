using System.Web.UI;

namespace C1.Web.Dalveno.Juice
{
    /// <summary>
    /// Holds a duplicate set of asset paths; its debug JS entries name non-minified files, unlike
    /// the extender's.
    /// </summary>
    public static class DalvenoApp
    {
        /// <summary>
        /// The length of the CSS to report to the scriptmanager.
        /// </summary>
        const int CSSLENGTH = 2;

        /// <summary>
        /// The length of the js to report to the script manager.
        /// </summary>
        const int JSLENGTH = 1;

        /// <summary>
        /// Registers the script resource definition with the script manager.
        /// </summary>
        public static void Start()
        {
            // Calling this twice registers "dalveno-open" twice in the shared ScriptManager mapping,
            // so call it once at application start.
            ScriptManager.ScriptResourceMapping.AddDefinition(
               "dalveno-open",
               new ScriptResourceDefinition
               {
                   Path = "~/Resources/dalveno/jquery.dalveno-open.js",
                   DebugPath = "~/Resources/dalveno/jquery.dalveno-open.js"
               });
        }

        /// <summary>
        /// Paths to the local css files.
        /// </summary>
        internal static string[] WIJMOCSS = new string[] {
			"~/Content/themes/aristo/jquery-dalveno.css",
			"~/Content/jquery.dalveno-open.2.0.5.css",
		};
        /// <summary>
        /// Paths to the local debug css files.
        /// </summary>
        internal static string[] WIJMODEBUGCSS = new string[] {
			"~/Content/themes/aristo/jquery-dalveno.css",
			"~/Content/jquery.dalveno-open.2.0.5.css",
		};

        /// <summary>
        /// The link to the CDN css.
        /// </summary>
        internal static string[] WIJMOCDNCSS = new string[] {
			"themes/aristo/jquery-dalveno.css",
			"jquery.dalveno-open.all.2.0.5.css",
		};

        /// <summary>
        /// The link to the CDN css.
        /// </summary>
        internal static string[] WIJMOCDNDEBUGCSS = new string[] {
			"themes/aristo/jquery-dalveno.css",
			"jquery.dalveno-open.all.2.0.5.css",
		};

        /// <summary>
        /// Path to the local js file.
        /// </summary>
        internal static string[] WIJMOJS = new string[] {
			"~/Scripts/jquery.dalveno-open.all.2.0.5.min.js"
		};

        /// <summary>
        /// Path to the local debug js file.
        /// </summary>
        internal static string[] WIJMODEBUGJS = new string[] {
			"~/Scripts/jquery.dalveno-open.2.0.5.js"
		};

        /// <summary>
        /// Path to the CDN js file.
        /// </summary>
        internal static string[] WIJMOCDNJS = new string[] {
			"jquery.dalveno-open.all.2.0.5.min.js"
		};

        /// <summary>
        /// Path to the CDN debug js file.
        /// </summary>
        internal static string[] WIJMOCDNDEBUGJS = new string[] {
			"jquery.dalveno-open.all.2.0.5.js"
		};
    }
}
