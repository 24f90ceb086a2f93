using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace EvleRia.NavPanels.Tools
{
    /// <summary>
    /// AutoTooltip on a TextBlock cuts its text with an ellipsis where it doesn't fit and shows the
    /// whole text as its tooltip.
    /// </summary>
    public static class TextBlockUtils
    {
        public static readonly DependencyProperty AutoTooltipProperty = DependencyProperty.RegisterAttached(
            "AutoTooltip", typeof(bool), typeof(TextBlockUtils), new PropertyMetadata(false, OnAutoTooltipChanged));

        public static bool GetAutoTooltip(DependencyObject element)
        {
            return (bool)element.GetValue(AutoTooltipProperty);
        }

        public static void SetAutoTooltip(DependencyObject element, bool value)
        {
            element.SetValue(AutoTooltipProperty, value);
        }

        private static void OnAutoTooltipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBlock textBlock = d as TextBlock;
            if (textBlock == null)
                return;
            if ((bool)e.NewValue)
            {
                textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
                textBlock.SetBinding(FrameworkElement.ToolTipProperty, new Binding("Text") { Source = textBlock });
            }
            else
            {
                BindingOperations.ClearBinding(textBlock, FrameworkElement.ToolTipProperty);
            }
        }
    }
}
