namespace Dialog20Updater.View.UserControl
{
    /// <summary>
    /// Interaction logic for TransmitterFindingUC.xaml
    /// </summary>
    public partial class TransmitterFindingUC : System.Windows.Controls.UserControl
    {
        public TransmitterFindingUC()
        {
            InitializeComponent();
        }
    }
}
