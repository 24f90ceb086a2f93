using System;
using System.Windows.Controls;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for ProgrammableEvtsTabView.xaml:
    /// the custom events with their commands and the logic input triggers of a configuration.
    /// </summary>
    public partial class ProgrammableEvtsTabView : UserControl, IDisposable
    {
        public ProgrammableEvtsTabView()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
