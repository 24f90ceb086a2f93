using System.Windows.Controls;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for PresetMatrixUC.xaml:
    /// a preset's matrix over the background audio configuration chosen above it.
    /// </summary>
    public partial class PresetMatrixUC : UserControl
    {
        public PresetMatrixUC()
        {
            InitializeComponent();
        }
    }
}
