/*
 * Requests Settings.aspx from the shared host with query values that switch on the CDN or pick a
 * theme, and checks the links in the head. A new CookieContainer is a new session, so reusing one
 * shows that a theme lasts for that session only.
 */
using System.Net;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	[Collection("example host")]
	public class SiteSettingsTests : IClassFixture<ExampleHost>
	{
		private readonly ExampleHost host;

		public SiteSettingsTests(ExampleHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Cutting at &lt;/head&gt; keeps link checks from matching markup in the body.
		/// </summary>
		private static string Head(string page)
		{
			return page.Substring(0, page.IndexOf("</head>"));
		}

		[Fact]
		public void UseCdnGivesCdnLinks()
		{
			string page = host.Get("Settings.aspx?cdn=true", new CookieContainer());

			Assert.Contains("href=\"http://cdn.test/themes/aristo/jquery-dalveno.css\"", Head(page));
			Assert.Contains("href=\"http://cdn.test/jquery.dalveno-open.all.2.0.5.css\"", Head(page));
			Assert.Contains("src=\"http://cdn.test/jquery.dalveno-open.all.2.0.5.min.js\"", page);
		}

		[Fact]
		public void ThemeSetForOneSessionPicksItsStylesheetAndLeavesOtherSessionsAlone()
		{
			var session = new CookieContainer();
			host.Get("Settings.aspx?theme=midnight", session);

			Assert.Contains("themes/midnight/jquery-dalveno.css\"", Head(host.Get("Settings.aspx", session)));
			Assert.Contains("themes/aristo/jquery-dalveno.css\"", Head(host.Get("Settings.aspx", new CookieContainer())));
		}

		[Fact]
		public void SiteGlobalResourcesOverrideTheEmbeddedTexts()
		{
			Assert.Contains("<p id=\"animation\">Site says off</p>", host.Get("Settings.aspx", new CookieContainer()));
		}
	}
}
