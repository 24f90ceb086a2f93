namespace Dialog20Updater.View.UserControl
{
    /// <summary>
    /// Interaction logic for TransmitterUpdateProgressUC.xaml
    /// </summary>
    public partial class TransmitterUpdateProgressUC : System.Windows.Controls.UserControl
    {
        public TransmitterUpdateProgressUC()
        {
            InitializeComponent();
        }
    }
}
