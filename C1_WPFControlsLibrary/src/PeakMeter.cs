using System.Windows.Controls;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A vertical level meter.
    /// </summary>
    public class PeakMeter : ProgressBar
    {
        public PeakMeter()
        {
            Orientation = Orientation.Vertical;
        }
    }
}
