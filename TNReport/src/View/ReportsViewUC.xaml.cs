namespace TNReport.View
{
    using System.Windows.Controls;

    /// <summary>
    /// The reports view: the report picker, the chosen report and the close button, bound to ReportsViewVM.
    /// </summary>
    public partial class ReportsViewUC : UserControl
    {
        public ReportsViewUC()
        {
            InitializeComponent();
        }
    }
}
