using System.Windows;
using System.Windows.Controls;

namespace HDLSettings.View {
    /// <summary>
    /// Interaction logic for SettingsUC.xaml
    /// </summary>
    public partial class SettingsUC : UserControl {
        /// <summary>
        /// Hosts only an empty grid; construction just loads the markup.
        /// </summary>
        public SettingsUC() {
            InitializeComponent();
        }
    }
}
