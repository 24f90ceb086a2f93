// Stand-in for the LiveCharts charting library (namespace LiveCharts), which no package registry
// serves in the version this suite was written for. It holds only the members the suite calls.
using System.Collections.ObjectModel;

namespace LiveCharts
{
    /// <summary>
    /// The values of one chart series. Adding or removing a value notifies the chart bound to it.
    /// </summary>
    public class ChartValues<T> : ObservableCollection<T>
    {
    }
}
