using System.Windows;
using System.Windows.Controls;

namespace HDLAdmin.View
{
  /// <summary>
  /// Interaction logic for FirmwareUC.xaml
  /// </summary>
  public partial class FirmwareUC : UserControl
  {
    /// <summary>
    /// All content is declared in the XAML.
    /// </summary>
    public FirmwareUC()
    {
      InitializeComponent();
    }
  }
}
