/*
 * User control for transmitter settings whose code-behind only loads its XAML and defines no
 * handlers or state.
 */
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace Dialog20Manager.View
{
    /// <summary>
    /// Interaction logic for DialogTransmitterSettingsUC.xaml
    /// </summary>
    public partial class DialogTransmitterSettingsUC : UserControl
    {
        public DialogTransmitterSettingsUC()
        {
            InitializeComponent();
        }
    }
}
