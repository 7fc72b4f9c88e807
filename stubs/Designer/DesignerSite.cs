// Stands in for the web designer, the host that sites extenders at design time: a site whose
// IWebApplication service opens the designed site's web.config.
using System;
using System.ComponentModel;
using System.Configuration;
using System.Web.UI.Design;

namespace Designer
{
	/// <summary>
	/// Sites a component in a designed web site whose web.config is the given file.
	/// </summary>
	public class DesignerSite : ISite, IWebApplication
	{
		private readonly string webConfigPath;

		public DesignerSite(IComponent component, string webConfigPath)
		{
			Component = component;
			this.webConfigPath = webConfigPath;
		}

		public IComponent Component { get; private set; }

		public IContainer Container
		{
			get { return null; }
		}

		public bool DesignMode
		{
			get { return true; }
		}

		public string Name { get; set; }

		public IProjectItem RootProjectItem
		{
			get { return null; }
		}

		public object GetService(Type serviceType)
		{
			return serviceType == typeof(IWebApplication) ? this : null;
		}

		public IProjectItem GetProjectItemFromUrl(string appRelativeUrl)
		{
			return null;
		}

		public Configuration OpenWebConfiguration(bool isReadOnly)
		{
			var map = new ExeConfigurationFileMap { ExeConfigFilename = webConfigPath };
			return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
		}
	}
}
