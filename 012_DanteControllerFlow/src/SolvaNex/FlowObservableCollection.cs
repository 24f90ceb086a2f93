using System.Collections.ObjectModel;

namespace SolvaNex
{
    /// <summary>
    /// The collection the flow's columns, canvases and groups hold their items in.
    /// </summary>
    public class FlowObservableCollection<T> : ObservableCollection<T>
    {
    }
}
