/*
 * Returns the base StyleSelector's result for every item, adding no selection logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Templates.Helpers
{
    public class TemplateResourceStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            return base.SelectStyle(item, container);
        }
    }
}
