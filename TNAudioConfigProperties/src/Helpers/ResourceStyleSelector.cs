/*
 * Chooses a WPF item-container style: resource view models get "groupStyle" or "normalStyle",
 * found by resource lookup from the container, and other items fall back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using TNAudioConfigProperties.ViewModel;

namespace TNAudioConfigProperties.Helpers
{
    public class ResourceStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {

            var audioConfigResourceVM = item as AudioConfigResourceVM;
            if (audioConfigResourceVM != null)
            {
                // IsGroup is true whenever the view model's group ID is nonzero.
                if (audioConfigResourceVM.IsGroup)
                    return (container as FrameworkElement).FindResource("groupStyle") as Style;
                return (container as FrameworkElement).FindResource("normalStyle") as Style;
            }

            return base.SelectStyle(item, container);
        }
    }
}
