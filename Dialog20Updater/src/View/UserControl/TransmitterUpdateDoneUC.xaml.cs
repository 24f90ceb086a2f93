namespace Dialog20Updater.View.UserControl
{
    /// <summary>
    /// Interaction logic for TransmitterUpdateDoneUC.xaml
    /// </summary>
    public partial class TransmitterUpdateDoneUC : System.Windows.Controls.UserControl
    {
        public TransmitterUpdateDoneUC()
        {
            InitializeComponent();
        }
    }
}
