using System.Windows;
using System.Windows.Controls;

using MacroCommandCompiler.CommandComponents;

namespace MacroCommandCompiler.TemplateSelector
{
    /// <summary>
    /// Chooses how a command instance is presented in the list of commands.
    /// </summary>
    public class EditModeTemplateSelector : DataTemplateSelector
    {
        public EditModeTemplateSelector()
        {
        }

		/// <summary>
		/// XAML resource used to display a format string version of a command instance.
		/// </summary>
		public DataTemplate CmdDisplayTemplate { get; set; }

		/// <summary>
		/// XAML resource used to display a visual editor containing each command property name/value pair,
		/// which is based on the view model associated with it. This app uses this VM-View-based approach
		/// to display and edit the command data.
		/// </summary>
		public DataTemplate CmdEditorTemplate { get; set; }

		/// <summary>
		/// Select the XAML resource that will be used to present a command instance.
		/// </summary>
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Every command gets the display template regardless of item; CmdEditorTemplate is
            // never returned by this method.
            return CmdDisplayTemplate;
        }
    }
}
