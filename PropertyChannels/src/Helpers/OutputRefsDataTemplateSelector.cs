/*
 * Chooses a data template for each output reference: custom-type references get a read-only or
 * editable custom template depending on IsReadOnly, other references get the default one, and
 * non-reference items go to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using PropertyChannels.ViewModel;

namespace PropertyChannels.Helpers
{
   public class OutputRefsDataTemplateSelector : DataTemplateSelector
   {
      /// <summary>
      /// Override class to check which template to provide for output references
      /// </summary>
      public override DataTemplate SelectTemplate(object item, DependencyObject container)
      {
         OutputReferenceVM vm;
         
         vm = item as OutputReferenceVM;
         if (vm != null)
         {
            if (vm.OutputRefType == global::Common.Utahsystem.OutputRefType.OutputRefType_Custom)
            {
               if(vm.IsReadOnly ==true)
               {
                  // FindResource searches upward from the container, so each key must exist in its
                  // resources or an ancestor's; a missing key throws.
                  return ((FrameworkElement)container).FindResource("OutputRefCustomDataTemplateReadOnly") as DataTemplate;
               }
               else 
               { 
                  return ((FrameworkElement)container).FindResource("OutputRefCustomDataTemplate") as DataTemplate;
               }
            }
            else
            {
               return ((FrameworkElement)container).FindResource("OutputRefDefaultDataTemplate") as DataTemplate; // The default template
            }
         }
         return base.SelectTemplate(item, container);
      }
   }
}
