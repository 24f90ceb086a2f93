/*
 * Code-behind that only loads the XAML-defined layout; it adds no event handling or state of its
 * own.
 */
using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// Interaction logic for Dialog360AdvDevSettingsUC.xaml
    /// </summary>
    public partial class Dialog360AdvDevSettingsUC : UserControl
    {
        public Dialog360AdvDevSettingsUC()
        {
            InitializeComponent();
        }
    }
}
