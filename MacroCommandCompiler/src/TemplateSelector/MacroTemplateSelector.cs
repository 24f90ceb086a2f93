using System.Windows;
using System.Windows.Controls;

using MacroCommandCompiler.CommandComponents;

namespace MacroCommandCompiler.TemplateSelector
{
    /// <summary>
    /// Chooses the template used to present a macro.
    /// </summary>
    public class MacroTemplateSelector : DataTemplateSelector
    {
        public MacroTemplateSelector()
        {
        }

        /// <summary>
        /// The default template to use if no matching templates are found.
        /// </summary>
        public DataTemplate DefaultnDataTemplate { get; set; }

		/// <summary>
		/// This template holds a visual editor used to select a macro and display all 
		/// of the associated commands within that preset. 
		/// </summary>
		public DataTemplate MacroEditorTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
			// Every item gets DefaultnDataTemplate; MacroEditorTemplate is never returned by this
			// method.
			return DefaultnDataTemplate;
		}
    }
}
