namespace TNReport.View
{
    using System.Windows.Controls;

    /// <summary>
    /// The wiring report by device, bound to a WiringReportVM of type ReportByDevice.
    /// </summary>
    public partial class WiringReportUC : UserControl
    {
        public WiringReportUC()
        {
            InitializeComponent();
        }
    }
}
