/*
 * Checks that Theme, UseCDN and CDNPath set on a design-mode extender are written as key/value
 * entries into the temporary web.config that DesignerSite opens, and that another extender sited
 * on the same file reads them back.
 */
using System.IO;
using Designer;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class DesignTimeSettingsTests
	{
		[Fact]
		public void DesignerSettingsGoIntoTheSitesWebConfig()
		{
			string webConfig = Path.GetTempFileName();
			File.WriteAllText(webConfig, "<?xml version=\"1.0\"?>\n<configuration>\n</configuration>\n");
			var designed = new WijDialog.WijDialog();
			designed.Site = new DesignerSite(designed, webConfig);
			var other = new WijSlider.WijSlider();
			other.Site = new DesignerSite(other, webConfig);

			designed.Theme = "midnight";
			designed.UseCDN = true;

			string text = File.ReadAllText(webConfig);
			Assert.Contains("key=\"DalvenoTheme\" value=\"midnight\"", text);
			Assert.Contains("key=\"DalvenoUseCDN\" value=\"True\"", text);
			Assert.Equal("midnight", other.Theme);
			Assert.True(other.UseCDN);
			var panel = new System.Web.UI.WebControls.Panel();
			panel.Site = new DesignerSite(panel, webConfig);
			// The nested slider has no site of its own; it is expected to reach the file through
			// the panel it is added to.
			var nested = new WijSlider.WijSlider();
			panel.Controls.Add(nested);
			nested.CDNPath = "cdn/";
			Assert.Contains("key=\"DalvenoCDNPath\" value=\"cdn/\"", File.ReadAllText(webConfig));
			File.Delete(webConfig);
		}
	}
}
