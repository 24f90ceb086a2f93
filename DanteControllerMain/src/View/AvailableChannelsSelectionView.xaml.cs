using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The choice of the transmit channels a receiver subscribes to.
    /// </summary>
    public partial class AvailableChannelsSelectionView : Window
    {
        public AvailableChannelsSelectionView()
        {
            InitializeComponent();
        }
    }
}
