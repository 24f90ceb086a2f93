using System.Collections.ObjectModel;

namespace FileAudit.Helper
{
    /// <summary>
    /// The observable collection that the audit's groups and issue lists are kept in.
    /// </summary>
    public class CustomObservableCollection<T> : ObservableCollection<T>
    {
    }
}
