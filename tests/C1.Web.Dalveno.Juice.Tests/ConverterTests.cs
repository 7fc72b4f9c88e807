/*
 * Checks each converter directly, mostly under the invariant culture: the double and date array
 * converters, the slider's Values converter taken from its property, both colour converters side
 * by side, and the theme name converter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using C1.Web.Dalveno.Juice.Converters;
using Xunit;
using BaseColorConverter = C1.Web.Dalveno.Juice.Base.C1WebColorConverter;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class ConverterTests
	{
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		[Fact]
		public void ArrayConvertersReadAndWriteCommaSeparatedLists()
		{
			var doubles = new DoubleArrayConverter();
			var dates = new DateTimeArrayConverter();

			// Blanks and the empty item between the commas are dropped, so " 1.5,,2 " reads as two
			// numbers and whitespace alone as an empty array; writing joins items with a comma and
			// a space.
			Assert.Equal(new[] { 1.5, 2 }, doubles.ConvertFrom(null, Invariant, " 1.5,,2 "));
			Assert.Empty((double[])doubles.ConvertFrom(null, Invariant, "  "));
			Assert.Equal("1.5, 2", doubles.ConvertTo(null, Invariant, new[] { 1.5, 2 }, typeof(string)));
			Assert.Equal("", doubles.ConvertTo(null, Invariant, new double[0], typeof(string)));
			var parsed = (DateTime[])dates.ConvertFrom(null, Invariant, "2012-05-01,2012-05-03");
			Assert.Equal(new[] { new DateTime(2012, 5, 1), new DateTime(2012, 5, 3) }, parsed);
			Assert.Equal("2012-05-01, 2012-05-03", dates.ConvertTo(null, Invariant, parsed, typeof(string)));
			// Only the round trip under de-DE is asserted, not its text, so writing and reading
			// just have to agree for that culture.
			var german = new CultureInfo("de-DE");
			object text = doubles.ConvertTo(null, german, new[] { 1.5, 2 }, typeof(string));
			Assert.Equal(new[] { 1.5, 2 }, doubles.ConvertFrom(null, german, text));
		}

		[Fact]
		public void SliderValuesConverterReadsAndWritesIntegers()
		{
			var converter = TypeDescriptor.GetProperties(typeof(WijSlider.WijSlider))["Values"].Converter;

			Assert.Equal(new[] { 10, 60 }, converter.ConvertFrom(null, Invariant, "10, 60"));
			Assert.Empty((int[])converter.ConvertFrom(null, Invariant, ""));
			// Unlike the array converters, integers are joined with no space after the comma, and
			// a non-string source throws NotSupportedException.
			Assert.Equal("10,60", converter.ConvertTo(null, Invariant, new[] { 10, 60 }, typeof(string)));
			Assert.Equal("", converter.ConvertTo(null, Invariant, new int[0], typeof(string)));
			Assert.Throws<NotSupportedException>(() => converter.ConvertFrom(null, Invariant, 10));
		}

		[Fact]
		public void ColourConvertersNameLightGreyWriteSixHexDigitsAndGiveNullForBadColours()
		{
			// With an alpha of 5, only the red, green and blue bytes appear in the six hex digits,
			// so alpha is dropped.
			var lowAlpha = Color.FromArgb(5, 0x12, 0x34, 0x56);

			Assert.Equal("#123456", BaseColorConverter.ToStringHexColor(lowAlpha));
			Assert.Equal("#123456", C1WebColorConverter.ToStringHexColor(lowAlpha));
			// LightGray is named LightGrey in both directions, and text that names no colour
			// converts to null rather than throwing.
			Assert.Equal("LightGrey", BaseColorConverter.ToStringHexColor(Color.LightGray));
			Assert.Equal("LightGrey", C1WebColorConverter.ToStringHexColor(Color.LightGray));
			Assert.Equal(Color.LightGray, BaseColorConverter.ToColor("LightGrey"));
			Assert.Equal(Color.LightGray, C1WebColorConverter.ToColor("LightGrey"));
			Assert.Null(new BaseColorConverter().ConvertFrom(null, Invariant, "no colour"));
			Assert.Null(new C1WebColorConverter().ConvertFrom(null, Invariant, "no colour"));
		}

		[Fact]
		public void ThemeNameConverterOffersTheThemesButAcceptsOthers()
		{
			var converter = new DalvenoThemeNameConverter();

			// The six theme names are offered alphabetically, but the list isn't exclusive, so
			// other names can still be typed.
			Assert.Equal(new[] { "arctic", "aristo", "cobalt", "midnight", "rocket", "sterling" },
				converter.GetStandardValues());
			Assert.False(converter.GetStandardValuesExclusive());
		}
	}
}
