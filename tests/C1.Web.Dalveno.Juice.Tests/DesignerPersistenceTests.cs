/*
 * Checks the ShouldSerialize methods that decide what the designer persists: a fresh extender
 * persists nothing, and one nested change marks only its own top-level property. Reflection finds
 * every public ShouldSerialize method on the five types, so new ones are covered automatically.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using C1.Web.Dalveno.Juice.WijDialog;
using C1.Web.Dalveno.Juice.WijSuperPanel;
using Xunit;

namespace C1.Web.Dalveno.Juice.Tests
{
	public class DesignerPersistenceTests
	{
		private static readonly Type[] Extenders =
		{
			typeof(WijDialog.WijDialog), typeof(WijMenu.WijMenu), typeof(WijTooltip.WijTooltip),
			typeof(WijSplitter.WijSplitter), typeof(WijSuperPanel.WijSuperPanel)
		};

		[Fact]
		public void UntouchedExtendersPersistNothing()
		{
			foreach (Type type in Extenders)
			{
				object extender = Activator.CreateInstance(type);
				// Each method is invoked with no arguments, so every public ShouldSerialize method
				// on these types must take none.
				foreach (MethodInfo method in type.GetMethods().Where(m => m.Name.StartsWith("ShouldSerialize")))
				{
					Assert.False((bool)method.Invoke(extender, null), type.Name + "." + method.Name);
				}
			}
			var animation = new WijMenu.WijMenu().Animation;
			// The Option dictionary is checked through its property descriptor's
			// ShouldSerializeValue, and Animated through its own method.
			Assert.False(TypeDescriptor.GetProperties(animation)["Option"].ShouldSerializeValue(animation));
			Assert.False(animation.ShouldSerializeAnimated());
		}

		[Fact]
		public void ChangedOptionsArePersisted()
		{
			var dialog = new WijDialog.WijDialog();
			dialog.Buttons.Add(new DialogButton());
			dialog.ExpandingAnimation.Duration = 100;
			var menu = new WijMenu.WijMenu();
			menu.Position.Offset.Left = 5;
			menu.HideAnimation.Animated.Effect = "slide";
			menu.Animation.Option["direction"] = "up";
			menu.Animation.Animated.Disabled = true;
			menu.Animation.Animated.Effect = "fade";
			var tooltip = new WijTooltip.WijTooltip();
			tooltip.Position.At.Left = HPosition.Center;
			var splitter = new WijSplitter.WijSplitter();
			splitter.Panel2.MinSize = 20;
			splitter.ResizeSettings.Ghost = true;
			var superPanel = new WijSuperPanel.WijSuperPanel();
			superPanel.VScroller.IncreaseButtonPosition.Offset.Top = 3;
			superPanel.HScroller.ScrollBarVisibility = ScrollBarVisibility.Hidden;

			// Each change lies deep in a nested object, yet the top-level property reports it;
			// untouched siblings such as CollapsingAnimation and Panel1 must stay false.
			Assert.True(dialog.ShouldSerializeButtons());
			Assert.True(dialog.ShouldSerializeExpandingAnimation());
			Assert.False(dialog.ShouldSerializeCollapsingAnimation());
			Assert.True(menu.ShouldSerializePosition());
			Assert.True(menu.ShouldSerializeHideAnimation());
			Assert.True(TypeDescriptor.GetProperties(menu.Animation)["Option"].ShouldSerializeValue(menu.Animation));
			Assert.True(menu.Animation.ShouldSerializeAnimated());
			Assert.True(tooltip.ShouldSerializePosition());
			Assert.True(splitter.ShouldSerializePanel2());
			Assert.False(splitter.ShouldSerializePanel1());
			Assert.True(splitter.ShouldSerializeResizeSettings());
			Assert.True(superPanel.ShouldSerializeVScroller());
			Assert.True(superPanel.ShouldSerializeHScroller());
		}
	}
}
