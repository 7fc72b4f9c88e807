using System.Collections.Generic;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.WijDialog;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class WidgetOptionsTests
	{
		private static Dictionary<string, object> Options(object extender)
		{
			return new DalvenoWidgetState().SaveOptionsAsDictionary(extender);
		}

		[Fact]
		public void DialogSendsOnlyTheOptionsThatDifferFromTheirDefaults()
		{
			var dialog = new WijDialog.WijDialog { Title = "Greeting", Width = 400 };

			var options = Options(dialog);

			Assert.Equal(new[] { "title", "width" }, new SortedSet<string>(options.Keys));
			Assert.Equal("Greeting", options["title"]);
			Assert.Equal(400, options["width"]);
		}
	}
}
