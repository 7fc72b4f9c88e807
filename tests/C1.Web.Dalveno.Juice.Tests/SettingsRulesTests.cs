/*
 * Checks the rules kept by setters: stored values, defaults, copying and cloning of Settings
 * through Probe, and the range rules of the scroller, progress bar, splitter, calendar and menu,
 * read back after values are set in a set order.
 */
using System;
using C1.Web.Dalveno.Juice.WijSuperPanel;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class SettingsRulesTests
	{
		private class Probe : Settings
		{
			public string Name
			{
				get { return GetPropertyValue("Name", "none"); }
				set { SetPropertyValue("Name", value); }
			}

			public bool Test(string name, object value)
			{
				return TestPropertyValue(name, value);
			}

			public override Settings CreateInstance()
			{
				return new Probe();
			}
		}

		[Fact]
		public void SettingsResetTestCopyAndClone()
		{
			var probe = new Probe { Name = "first" };
			var other = new Probe();

			// A fresh Probe's default "none" counts as not set, so only a stored value tests true.
			Assert.True(probe.Test("Name", "first"));
			Assert.False(other.Test("Name", "none"));
			((IC1Cloneable)other).CopyFrom(probe);
			var clone = (Probe)((ICloneable)probe).Clone();
			// Null brings back the default, while the copy and clone made before keep "first", so
			// neither shares storage with probe.
			probe.Name = null;

			Assert.Equal("none", probe.Name);
			Assert.Equal("first", other.Name);
			Assert.Equal("first", clone.Name);
		}

		[Fact]
		public void ScrollerKeepsItsValuesInRange()
		{
			var scroller = new HScroller { ScrollMax = 50, ScrollValue = 40 };

			// Trace: a large change of 12 pulls the small change of 15 down to 12; min 60 pushes
			// max and value to 60; max 20 pulls min to 20 and the large change to 1; then value 30
			// and negative changes throw.
			scroller.ScrollSmallChange = 15;
			scroller.ScrollLargeChange = 12;
			Assert.Equal(12, scroller.ScrollSmallChange);
			scroller.ScrollMin = 60;
			Assert.Equal(60, scroller.ScrollMax);
			Assert.Equal(60, scroller.ScrollValue);
			scroller.ScrollMax = 20;
			Assert.Equal(20, scroller.ScrollMin);
			Assert.Equal(1, scroller.ScrollLargeChange);
			Assert.Throws<ArgumentOutOfRangeException>(() => scroller.ScrollValue = 30);
			Assert.Throws<ArgumentOutOfRangeException>(() => scroller.ScrollLargeChange = -1);
			Assert.Throws<ArgumentOutOfRangeException>(() => scroller.ScrollSmallChange = -1);
		}

		[Fact]
		public void ProgressBarRefusesCrossedBounds()
		{
			var progressBar = new WijProgressBar.WijProgressBar { MaxValue = 50, MinValue = 50 };

			// Equal bounds are allowed, crossed ones are not; setting MinValue 200 before MaxValue
			// 300 must still keep 200.
			Assert.Throws<Exception>(() => progressBar.MaxValue = 40);
			Assert.Throws<Exception>(() => progressBar.MinValue = 60);
			Assert.Equal(50, progressBar.MaxValue);
			var raised = new WijProgressBar.WijProgressBar { MinValue = 200, MaxValue = 300 };
			Assert.Equal(200, raised.MinValue);
		}

		[Fact]
		public void SplitterNeverCollapsesBothPanelsNorMovesBelowZero()
		{
			var splitter = new WijSplitter.WijSplitter { SplitterDistance = -5 };

			// Collapsing one panel while the other is collapsed un-collapses the other, so at most
			// one stays collapsed; -5 reads back as 0.
			splitter.Panel1.Collapsed = true;
			splitter.Panel2.Collapsed = true;
			Assert.False(splitter.Panel1.Collapsed);
			splitter.Panel1.Collapsed = true;
			Assert.False(splitter.Panel2.Collapsed);
			Assert.Equal(0, splitter.SplitterDistance);
		}

		[Fact]
		public void CalendarSelectedDateIsTheFirstSelectedDate()
		{
			var calendar = new WijCalendar.WijCalendar();
			var may = new DateTime(2012, 5, 1);

			Assert.Equal(new DateTime(1900, 1, 1), calendar.SelectedDate);
			calendar.SelectedDates = new[] { may, may.AddDays(1) };
			Assert.Equal(may, calendar.SelectedDate);
			calendar.SelectedDate = may.AddDays(5);
			Assert.Equal(new[] { may.AddDays(5) }, calendar.SelectedDates);
			calendar.SelectedDate = new DateTime(1900, 1, 1);
			Assert.Empty(calendar.SelectedDates);
		}

		[Fact]
		public void MenuRefusesANegativeMaxHeight()
		{
			var menu = new WijMenu.WijMenu();

			Assert.Throws<ArgumentOutOfRangeException>(() => menu.MaxHeight = -5);
			menu.MaxHeight = 0;
			Assert.Equal(0, menu.MaxHeight);
		}
	}
}
