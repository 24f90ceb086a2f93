/*
 * Code-behind for a WPF user control that only loads its XAML-defined content.
 */
namespace DanteControllerMatrix.View {

    /// <summary>
    /// LegendSmallUC
    /// </summary>
    public partial class LegendSmallUC : System.Windows.Controls.UserControl {

        public LegendSmallUC() {
            // Without this call the control's XAML-declared elements are never created.
            InitializeComponent();
        }
    }
}
