/*
 * Shows the transmitter-not-found view and puts the Windows system error icon into its icon
 * element once the XAML has loaded.
 */
using System.Windows.Controls;
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Dialog20Updater.View.UserControl
{
    /// <summary>
    /// Interaction logic for TransmitterNotFoundUC.xaml
    /// </summary>
    public partial class TransmitterNotFoundUC : System.Windows.Controls.UserControl
    {
        private readonly BitmapSource errorIco =
            Imaging.CreateBitmapSourceFromHIcon(
                SystemIcons.Error.Handle,
                System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

        public TransmitterNotFoundUC()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates the icon element from the XAML.
            icon.Source = errorIco;
        }
    }
}
