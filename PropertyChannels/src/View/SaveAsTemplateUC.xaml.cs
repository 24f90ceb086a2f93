/*
 * Code-behind for a template-naming control that loads its markup and puts keyboard focus on the
 * TemplateName element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for SaveAsTemplateUC.xaml
    /// </summary>
    public partial class SaveAsTemplateUC : UserControl
    {
        public SaveAsTemplateUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Focus is set on Loaded because an element must be in the live tree to take keyboard
        /// focus.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(TemplateName);
        }
    }
}
