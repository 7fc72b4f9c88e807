/*
 * Fetches Default.aspx from the shared ExampleHost and checks the rendered page: each stylesheet
 * appears once in the head, scripts come in dependency order, and every widget's startup call is
 * present. The collection attribute keeps this class from running beside others that start a host.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	[Collection("example host")]
	public class ExamplePageTests : IClassFixture<ExampleHost>
	{
		private readonly ExampleHost host;

		public ExamplePageTests(ExampleHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// Escape makes the dots and slashes in part match literally rather than as regex syntax.
		/// </summary>
		private static int Count(string text, string part)
		{
			return Regex.Matches(text, Regex.Escape(part)).Count;
		}

		[Fact]
		public void PageHoldsTheStylesheetsOnceTheScriptsInOrderAndEveryWidget()
		{
			string page = host.Get("Default.aspx", new CookieContainer());
			string head = page.Substring(0, page.IndexOf("</head>"));

			Assert.Equal(1, Count(head, "href=\"/Content/themes/aristo/jquery-dalveno.css\""));
			Assert.Equal(1, Count(head, "href=\"/Content/jquery.dalveno-open.2.0.5.css\""));
			int jquery = page.IndexOf("jquery-1.7.1.min.js");
			int jqueryUi = page.IndexOf("jquery-ui-1.8.18.min.js");
			int dalveno = page.IndexOf("/Scripts/jquery.dalveno-open.all.2.0.5.min.js");
			// jquery above zero rules out a missing script (-1); jQuery must precede jQuery UI,
			// which must precede the widget bundle.
			Assert.True(0 < jquery && jquery < jqueryUi && jqueryUi < dalveno);
			Assert.Contains("jQuery('#dialog').wijdialog({\"width\":400,\"title\":\"Greeting\",\"modal\":true,", page);
			Assert.Contains("jQuery('#list').wijlist({\"selectionMode\":\"multiple\",\"maxItemsCount\":3,"
				+ "\"listItems\":[{\"label\":\"First\",\"value\":\"1\"},{\"label\":\"Second\",\"value\":\"2\"}]});", page);
			Assert.Contains("jQuery('#accordion').wijaccordion({\"event\":\"mouseover\",\"expandDirection\":\"right\",\"selectedIndex\":1});", page);
			Assert.Contains("jQuery('#checkbox').wijcheckbox({\"disabled\":true});", page);
			Assert.Contains("jQuery('#popup').wijpopup({\"showDuration\":500,\"autoHide\":true});", page);
			foreach (string widget in new[] { "wijcalendar", "wijexpander", "button", "wijdropdown", "wijradio",
				"wijtextbox", "wijmenu", "wijprogressbar", "wijslider", "wijsplitter", "wijsuperpanel", "wijtabs",
				"wijtooltip", "wijvideo" })
			{
				Assert.Contains("')." + widget + "({", page);
			}
		}
	}
}
