/*
 * A user control whose code only loads its XAML layout; it has no logic of its own here.
 */
using System.Windows;
using System.Windows.Controls;

namespace GRConfigurationView.View
{
    /// <summary>
    /// Interaction logic for PresetMatrixUC.xaml
    /// </summary>
    public partial class PresetMatrixUC : UserControl
    {
        public PresetMatrixUC()
        {
            this.InitializeComponent();
        }
    }
}
