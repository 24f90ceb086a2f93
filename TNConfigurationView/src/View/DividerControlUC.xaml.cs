using System;
using System.Windows.Controls;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for DividerControlUC.xaml:
    /// the room's sections and dividers, their toggles, the GPIO override and apply.
    /// </summary>
    public partial class DividerControlUC : UserControl, IDisposable
    {
        public DividerControlUC()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
