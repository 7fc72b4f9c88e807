/*
 * Resolves localized strings through one resource loader, created on first use and shared by all
 * callers. Every overload funnels into the three-argument GetString. A lookup miss yields the
 * given default, or else the key itself.
 */
using System.Text;
using System.Resources;
using System.Globalization;

namespace C1.Web.Dalveno.Juice.Localization
{
    /// <summary>
    /// The utility class to get localization resource.
    /// </summary>
    public class C1Localizer
    {
        static private C1ResourceLoader _loader;

        internal static string GetString(string key)
        {
            return GetString(key, null, null);
        }
        internal static string GetString(string key, string defaultValue)
        {
            return GetString(key, defaultValue, null);
        }
        internal static string GetString(string key, CultureInfo c)
        {
            return GetString(key, null, c);
        }
        /// <summary>
        /// The order of fallback is resource, then defaultValue, then key. For example, a missing
        /// key "X" with default "Y" gives "Y", and with no default gives "X".
        /// </summary>
        internal static string GetString(string key, string defaultValue, CultureInfo c)
        {
            // With no culture given, the loader uses CurrentUICulture.
            string s = ((c == null) ? Loader.GetString(key) : Loader.GetString(key, c));
            if (s != null) return s;
            if (defaultValue != null) return defaultValue;
            return key;
        }

        private static C1ResourceLoader Loader
        {
            get
            {
                if (_loader == null)
                    _loader = new C1ResourceLoader();
                return _loader;
            }
        }
    }
}
