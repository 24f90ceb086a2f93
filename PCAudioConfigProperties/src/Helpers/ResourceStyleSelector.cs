/*
 * Picks the item container style for resource rows: group view models get the "groupStyle"
 * resource, other view models "normalStyle", and any other item falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using PCAudioConfigProperties.ViewModel;

namespace PCAudioConfigProperties.Helpers
{
    public class ResourceStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            AudioConfigResourceVM vm = item as AudioConfigResourceVM;
            if (vm != null)
            {
                if (vm.IsGroup)
                {
                    // FindResource searches up the container's element tree and application
                    // resources, and throws if the key is not found.
                    return (container as FrameworkElement).FindResource("groupStyle") as Style;
                }
                return (container as FrameworkElement).FindResource("normalStyle") as Style;
            }

            return base.SelectStyle(item, container);
        }
    }
}
