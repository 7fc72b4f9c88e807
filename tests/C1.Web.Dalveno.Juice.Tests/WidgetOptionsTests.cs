using System.Collections.Generic;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.WijCalendar;
using C1.Web.Dalveno.Juice.WijDialog;
using C1.Web.Dalveno.Juice.WijFormDecorator;
using System.Web.UI;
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
	
		[Fact]
		public void NestedSettingsGoUnderTheirOptionNames()
		{
			var button = new WijButton();
			button.Icons.Primary = "ui-icon-gear";
			var dialog = new WijDialog.WijDialog();
			dialog.CaptionButtons.Pin.Visible = false;

			var icons = (Dictionary<string, object>)Options(button)["icons"];
			var captionButtons = (Dictionary<string, object>)Options(dialog)["captionButtons"];

			Assert.Equal("ui-icon-gear", icons["primary"]);
			Assert.Equal(new[] { "pin" }, captionButtons.Keys);
			Assert.Equal(false, ((Dictionary<string, object>)captionButtons["pin"])["visible"]);
		}

		[Fact]
		public void SettingsStoredInViewStateSurviveTheViewStateFormatter()
		{
			var formatter = new ObjectStateFormatter();
			var tabs = new WijTabs.WijTabs { AjaxOptions = new AjaxSettings { Cache = true } };
			var calendar = new WijCalendar.WijCalendar { SelectionMode = new SelectionSettings { Month = true } };

			var ajax = (AjaxSettings)formatter.Deserialize(formatter.Serialize(tabs.AjaxOptions));
			var selection = (SelectionSettings)formatter.Deserialize(formatter.Serialize(calendar.SelectionMode));

			Assert.True(ajax.Cache);
			Assert.True(selection.Month);
		}
	}
}
