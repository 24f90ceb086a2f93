/*
 * A user control whose code only loads its XAML layout; it has no logic of its own here.
 */
using System.Windows.Controls;

namespace GRConfigurationView.View
{
    /// <summary>
    /// Interaction logic for ProgrammableEvtsTabView.xaml
    /// </summary>
    public partial class ProgrammableEvtsTabView : UserControl
    {
        public ProgrammableEvtsTabView()
        {
            this.InitializeComponent();
        }
    }
}
