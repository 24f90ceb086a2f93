using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The progress of a preset being applied.
    /// </summary>
    public partial class PresetProgressView : Window
    {
        public PresetProgressView()
        {
            InitializeComponent();
        }
    }
}
