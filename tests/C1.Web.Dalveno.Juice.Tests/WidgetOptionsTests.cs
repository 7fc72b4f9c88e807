/*
 * Checks the dictionary that DalvenoWidgetState.SaveOptionsAsDictionary builds from an object's
 * [WidgetOption] properties. Only changed values appear, enums are camel-cased, nested settings
 * become dictionaries, lists become lists of dictionaries, and dates, cultures, colours and points
 * become text or small objects. Two further tests cover the view-state formatter and post data.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.WijAccordion;
using C1.Web.Dalveno.Juice.WijCalendar;
using C1.Web.Dalveno.Juice.WijDialog;
using C1.Web.Dalveno.Juice.WijFormDecorator;
using C1.Web.Dalveno.Juice.WijList;
using C1.Web.Dalveno.Juice.WijMenu;
using C1.Web.Dalveno.Juice.WijSuperPanel;
using C1.Web.Dalveno.Juice.WijTooltip;
using Juice.Framework;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class WidgetOptionsTests
	{
		private static Dictionary<string, object> Options(object extender)
		{
			return new DalvenoWidgetState().SaveOptionsAsDictionary(extender);
		}

		/// <summary>
		/// A missing name throws KeyNotFoundException, which fails the test.
		/// </summary>
		private static Dictionary<string, object> Nested(Dictionary<string, object> options, string name)
		{
			return (Dictionary<string, object>)options[name];
		}

		[Fact]
		public void DialogSendsOnlyTheOptionsThatDifferFromTheirDefaults()
		{
			var dialog = new WijDialog.WijDialog { Title = "Greeting", Width = 400 };

			var options = Options(dialog);

			// Keys are compared sorted, so their order doesn't matter; all other options still
			// equal their defaults and are left out.
			Assert.Equal(new[] { "title", "width" }, new SortedSet<string>(options.Keys));
			Assert.Equal("Greeting", options["title"]);
			Assert.Equal(400, options["width"]);
		}

		[Fact]
		public void EnabledFalseGoesAsDisabledAndEnumsCamelCased()
		{
			var checkbox = new WijCheckbox { Enabled = false };
			var accordion = new WijAccordion.WijAccordion { ExpandDirection = ExpandDirection.Right };
			var superPanel = new WijSuperPanel.WijSuperPanel();
			superPanel.HScroller.ScrollMode = ScrollMode.Buttons | ScrollMode.Edge;

			// Enabled false is sent as disabled true, and a flags enum joins its camel-cased names
			// with a comma and a space.
			Assert.Equal(true, Options(checkbox)["disabled"]);
			Assert.DoesNotContain("enabled", Options(checkbox).Keys);
			Assert.Equal("right", Options(accordion)["expandDirection"]);
			Assert.Equal("buttons, edge", Nested(Options(superPanel), "hScroller")["scrollMode"]);
		}

		[Fact]
		public void CustomOptionTypesWriteTheirOwnValues()
		{
			var menu = new WijMenu.WijMenu();
			menu.Position.At.Left = HPosition.Right;
			menu.Position.At.Top = VPosition.Bottom;
			menu.Position.Collision.Left = CollisionMode.Fit;
			menu.Position.Offset.Left = 10;
			menu.Position.Offset.Top = 5;
			var accordion = new WijAccordion.WijAccordion();
			accordion.Animated.Disabled = true;
			var tooltip = new WijTooltip.WijTooltip();
			tooltip.Content.Content = "text";
			tooltip.Content.Function = "showContent";

			var position = Nested(Options(menu), "position");

			// Parts pair left then top, so at is "right bottom"; only Left of collision is set,
			// yet it reads "fit flip", so the untouched Top keeps flip; the unchanged my part is
			// omitted.
			Assert.Equal("right bottom", position["at"]);
			Assert.Equal("fit flip", position["collision"]);
			Assert.Equal("10 5", position["offset"]);
			Assert.DoesNotContain("my", position.Keys);
			// A disabled animation collapses to plain false, and tooltip content with a function
			// sends the function name, not the text.
			Assert.Equal(false, Options(accordion)["animated"]);
			Assert.Equal("showContent", Options(tooltip)["content"]);
		}

		[Fact]
		public void NestedSettingsGoUnderTheirOptionNames()
		{
			var button = new WijButton();
			button.Icons.Primary = "ui-icon-gear";
			var dialog = new WijDialog.WijDialog();
			dialog.CaptionButtons.Pin.Visible = false;

			var icons = Nested(Options(button), "icons");
			var captionButtons = Nested(Options(dialog), "captionButtons");

			Assert.Equal("ui-icon-gear", icons["primary"]);
			// Only the changed pin button appears; caption buttons left at their defaults are
			// dropped.
			Assert.Equal(new[] { "pin" }, captionButtons.Keys);
			Assert.Equal(false, Nested(captionButtons, "pin")["visible"]);
		}

		[Fact]
		public void ListsAndDictionariesGoItemByItem()
		{
			var list = new WijList.WijList();
			list.ListItems.Add(new ListItem { Label = "First", Value = "1" });
			var dialog = new WijDialog.WijDialog();
			dialog.Buttons.Add(new DialogButton { Text = "OK" });
			var menu = new WijMenu.WijMenu();
			menu.Animation.Option["direction"] = "up";

			var items = (List<Dictionary<string, object>>)Options(list)["listItems"];
			var buttons = (List<Dictionary<string, object>>)Options(dialog)["buttons"];
			// A dictionary option keeps its object keys, unlike settings objects, which become
			// string-keyed; an empty list is left out entirely.
			var option = (Dictionary<object, object>)Nested(Options(menu), "animation")["option"];

			Assert.Equal("First", Assert.Single(items)["label"]);
			Assert.Equal("OK", Assert.Single(buttons)["text"]);
			Assert.Equal("up", option["direction"]);
			Assert.DoesNotContain("listItems", Options(new WijList.WijList()).Keys);
		}

		[Fact]
		public void DatesAndCulturesGoAsText()
		{
			var calendar = new WijCalendar.WijCalendar
			{
				MinDate = new DateTime(2010, 3, 2, 9, 5, 7, 45),
				Culture = new CultureInfo("fr-FR")
			};

			var options = Options(calendar);

			// Dates become UTC-marked text with milliseconds after a colon, 45 as 045; the culture
			// goes as its name.
			Assert.Equal("2010-03-02T09:05:07:045Z", options["minDate"]);
			Assert.Equal("fr-FR", options["culture"]);
		}

		[Fact]
		public void EmptyOptionObjectsAreLeftOut()
		{
			var options = Options(new WijSuperPanel.WijSuperPanel());

			Assert.DoesNotContain("hScroller", options.Keys);
			Assert.DoesNotContain("vScroller", options.Keys);
			Assert.DoesNotContain("position", Options(new WijMenu.WijMenu()).Keys);
			Assert.DoesNotContain("title", Options(new WijTooltip.WijTooltip()).Keys);
		}

		/// <summary>
		/// Sample isn't an extender, so options are read from any object's attributes; with Note's
		/// Json attribute the value "none" is skipped, as the test below checks.
		/// </summary>
		private class Sample
		{
			[WidgetOption("color")]
			public Color Color { get; set; }

			[WidgetOption("point")]
			public Point Point { get; set; }

			[WidgetOption("note")]
			[Json(true, true, "none")]
			public string Note { get; set; }
		}

		[Fact]
		public void ColoursPointsAndSkipIfEmptyValues()
		{
			var sample = new Sample { Color = Color.FromArgb(0x12, 0x34, 0x56), Point = new Point(3, 4), Note = "none" };

			var options = Options(sample);

			// The colour goes as six hex digits, the point as an object of x and y.
			Assert.Equal("#123456", options["color"]);
			Assert.Equal(new Dictionary<string, object> { { "x", 3 }, { "y", 4 } }, Nested(options, "point"));
			Assert.DoesNotContain("note", options.Keys);
			sample.Note = "text";
			Assert.Equal("text", Options(sample)["note"]);
		}

		[Fact]
		public void SettingsStoredInViewStateSurviveTheViewStateFormatter()
		{
			// ObjectStateFormatter is the view-state serializer, so each settings object must
			// round-trip through it with its values.
			var formatter = new ObjectStateFormatter();
			var tabs = new WijTabs.WijTabs { AjaxOptions = new AjaxSettings { Cache = true } };
			var calendar = new WijCalendar.WijCalendar { SelectionMode = new SelectionSettings { Month = true } };

			var ajax = (AjaxSettings)formatter.Deserialize(formatter.Serialize(tabs.AjaxOptions));
			var selection = (SelectionSettings)formatter.Deserialize(formatter.Serialize(calendar.SelectionMode));

			Assert.True(ajax.Cache);
			Assert.True(selection.Month);
		}

		[Fact]
		public void PostDataIsTakenWithoutReportingAChange()
		{
			IPostBackDataHandler dialog = new WijDialog.WijDialog();

			// False means the posted value is taken without asking the page to raise a changed
			// event.
			Assert.False(dialog.LoadPostData("dialogExtender", new NameValueCollection { { "dialogExtender", "open" } }));
		}
	}
}
