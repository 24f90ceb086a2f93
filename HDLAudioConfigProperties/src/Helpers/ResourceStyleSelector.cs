/*
 * Picks a WPF style for each item: an audio configuration resource view model gets the container's
 * "groupStyle" resource when IsGroup is true and "normalStyle" otherwise, and any other item gets
 * the default StyleSelector result.
 */
using HDLAudioConfigProperties.ViewModel;
using System.Windows;
using System.Windows.Controls;


namespace HDLAudioConfigProperties.Helpers
{
    public class ResourceStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            AudioConfigResourceVM audioConfigRes = item as AudioConfigResourceVM;
            if (audioConfigRes != null)
            {
                if (audioConfigRes.IsGroup)
                {
                    // FindResource searches upward from the container through the element tree and
                    // then the application resources.
                    return (container as FrameworkElement).FindResource("groupStyle") as Style;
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
