/*
 * Checks that designer descriptions, categories and the AnimatedOption's ToString text come from
 * the library's resources, and that the description and category attributes fall back when the
 * resource lacks a key.
 */
using System.ComponentModel;
using C1.Web.Dalveno.Juice.Localization;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class LocalizationTests
	{
		[Fact]
		public void PropertyDescriptionAndCategoryComeFromTheResource()
		{
			var dayRows = TypeDescriptor.GetProperties(typeof(WijCalendar.WijCalendar))["DayRows"];

			Assert.Equal("A value indicating the number of rows of the day view.", dayRows.Description);
			Assert.Equal("Month View", dayRows.Category);
		}

		[Fact]
		public void AnimatedOptionDescribesItself()
		{
			var animated = new AnimatedOption { Effect = "fade" };

			Assert.Equal("Effect: fade", animated.ToString());
			animated.Disabled = true;
			Assert.Equal("Animation disabled.", animated.ToString());
		}

		[Fact]
		public void KeyMissingFromTheResourceFallsBack()
		{
			// With no fallback text given, the key itself is shown.
			Assert.Equal("No.Such.Key", new C1DescriptionAttribute("No.Such.Key").Description);
			Assert.Equal("Given text", new C1DescriptionAttribute("No.Such.Key", "Given text").Description);
			Assert.Equal("Category.NoSuch", new C1CategoryAttribute("Category.NoSuch").Category);
		}
	}
}
