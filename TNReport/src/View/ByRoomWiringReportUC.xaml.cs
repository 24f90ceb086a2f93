namespace TNReport.View
{
    using System.Windows.Controls;

    /// <summary>
    /// The wiring report by room, bound to a WiringReportVM of type ReportByRoom.
    /// </summary>
    public partial class ByRoomWiringReportUC : UserControl
    {
        public ByRoomWiringReportUC()
        {
            InitializeComponent();
        }
    }
}
