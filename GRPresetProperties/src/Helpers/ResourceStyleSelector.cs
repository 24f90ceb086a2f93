/*
 * Picks each list item's style: group entries get the groupStyle resource, other preset resources
 * get normalStyle, both looked up from the container, and any other item falls back to the base
 * selector.
 */
using System.Windows;
using System.Windows.Controls;
using GRPresetProperties.ViewModel;

namespace GRPresetProperties.Helpers
{
	public class ResourceStyleSelector : StyleSelector
	{
		public override Style SelectStyle(object item, DependencyObject container)
		{
			PresetResourceVM resource = item as PresetResourceVM;

			if (resource != null)
			{
				if (resource.IsGroup)
				{
					return (container as FrameworkElement).FindResource( "groupStyle") as Style;
				}
				else
				{
					return (container as FrameworkElement).FindResource("normalStyle") as Style;
				}
			}

			return base.SelectStyle(item, container);
		}
	}
}
