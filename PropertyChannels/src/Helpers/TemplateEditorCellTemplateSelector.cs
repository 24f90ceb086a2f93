using System.Windows;
using System.Windows.Controls;
using PropertyChannels.ViewModel;

namespace PropertyChannels.Helpers
{
   /// <summary>
   /// Selects the cell template of a template resource based on its resource type.
   /// </summary>
   class TemplateEditorCellTemplateSelector : System.Windows.Controls.DataTemplateSelector
   {
      public override DataTemplate SelectTemplate(object item, DependencyObject container)
      {
         // Any item that is not a TemplateResourceVM gets the base selector's template. Resources
         // of type New get the new-item template, and every other resource type gets the standard
         // item template.
         TemplateResourceVM vm_TemplateResource = item as TemplateResourceVM;

         //Return template based on resource type
         if (vm_TemplateResource != null)
         {
            if (vm_TemplateResource.ResourceType == PropertyChannels.ViewModel.TemplateResourceVM.EResourceType.New)
            {
               return ((FrameworkElement)container).FindResource("NewItemDataTemplate") as DataTemplate;
            }
            else
            {
               return ((FrameworkElement)container).FindResource("ItemDataTemplate") as DataTemplate;
            }
         }
         return base.SelectTemplate(item, container);
      }
   }
}
