/*
 * Looks up strings first in the web application's global resources and, on a miss, in resources
 * embedded in an assembly. Each constructor sets the base name and assembly and then calls Init,
 * which builds both providers before any GetString can use them. When a global lookup throws, the
 * provider records "no" for that class key and culture name in a static table shared by every
 * loader, and later lookups for that pair skip the global source.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace C1.Web.Dalveno.Juice.Localization
{
    /// <summary>
    /// A class used to load right resouces.
    /// </summary>
    public class C1ResourceLoader
    {
        #region interface
        /// <summary>
        /// Lets both resource sources answer the same call. A null result means not found.
        /// </summary>
        private interface IResourceProvider
        {
            string GetString(string resourceKey, CultureInfo culture);
        }
        #endregion interface

        private IResourceProvider _globalProvider;
        private IResourceProvider _embededProvider;

        private readonly string _baseName;
        private readonly Assembly _assembly;

        private class EmbeddedResourceProvider : IResourceProvider
        {
            private readonly ResourceManager _rm;

            public EmbeddedResourceProvider(string baseName, Assembly assembly)
            {
                _rm = new ResourceManager(baseName, assembly);
                // Resource keys match regardless of letter case.
                _rm.IgnoreCase = true;
            }

            public string GetString(string resourceKey, CultureInfo culture)
            {
                // ResourceManager falls back through parent cultures to the neutral resources, and
                // returns null when none of them has the key.
                return _rm.GetString(resourceKey, culture);
            }
        }

        private class GlobalResourceProvider : IResourceProvider
        {
            private readonly string _classKey;

            public GlobalResourceProvider(
              string classKey)
            {
                _classKey = classKey;
            }

            public string GetString(string resourceKey, CultureInfo culture)
            {
                string result = null;
                // The cache key is the class key joined to the culture name. For example,
                // "DalvenoExtenders" with culture "de-DE" gives "DalvenoExtendersde-DE".
                string c = (culture == null) ? CultureInfo.CurrentUICulture.Name : culture.Name;
                // The Hashtable indexer returns null for absent keys, so a pair not seen before
                // goes on to the lookup.
                object flag = _verifiedGlobalResources[_classKey + c];
                if ((flag as string) == "no")
                {
                    return result;
                }
                try
                {
                    // Any exception here, including a failed cast of a non-string resource, is
                    // caught below. The pair is then flagged, and null is returned so that the
                    // caller falls through to the embedded resources.
                    result = (string)System.Web.HttpContext.GetGlobalResourceObject(_classKey, resourceKey,
                      culture);
                }
                catch
                {
                    _verifiedGlobalResources[_classKey + c] = "no";
                }
                return result;
            }
        }

        /// <summary>
        /// Static and shared across loaders and threads, so synchronized for its concurrent
        /// writers.
        /// </summary>
        private static readonly Hashtable _verifiedGlobalResources = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Initializes a new instance of the C1ResourceLoader class.
        /// </summary>
        public C1ResourceLoader()
        {
            _baseName = "C1.Web.Dalveno.Juice.Localization.Resources.DalvenoExtenders";
            _assembly = Assembly.GetExecutingAssembly();

            Init();
        }

        /// <summary>
        /// Initializes a new instance of the C1ResourceLoader class.
        /// </summary>
        /// <param name="baseName"></param>
        /// <param name="assembly"></param>
        public C1ResourceLoader(string baseName, Assembly assembly)
        {
            _baseName = baseName;
            _assembly = assembly;

            Init();
        }

        private void Init()
        {
            // The base name must contain a dot. For example, "A.B.DalvenoExtenders" gives
            // ".DalvenoExtenders" from Substring and "DalvenoExtenders" after TrimStart.
            _globalProvider = new GlobalResourceProvider(_baseName.Substring(_baseName.LastIndexOf('.')).TrimStart('.'));
            _embededProvider = new EmbeddedResourceProvider(_baseName, _assembly);
        }

        /// <summary>
        /// Get resoure by the specified key.
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        public string GetString(string resourceKey)
        {
            return GetString(resourceKey, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Gets resource by the specified key and culure info.
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public string GetString(string resourceKey, CultureInfo culture)
        {
            // Global resources take precedence. A null result, whether from a missing key, a
            // failure or a flagged pair, falls through to the embedded resources.
            string result = _globalProvider.GetString(resourceKey, culture);
            if (result == null)
            {
                result = _embededProvider.GetString(resourceKey, culture);
            }

            return result;
        }

        /// <summary>
        /// The factory method.
        /// </summary>
        /// <param name="baseName"></param>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static C1ResourceLoader GetResourceLoader(string baseName, Assembly assembly) 
        {
            // Each call builds a new loader with fresh providers; only the static "no" table is
            // shared between loaders.
            return new C1ResourceLoader(baseName, assembly);
        }
    }
}
