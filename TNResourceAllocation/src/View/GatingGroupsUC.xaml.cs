namespace TNResourceAllocation.View
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The gating group tab of the resource allocation dialog. It keeps the number of gating
    /// groups the user asks for, never more than the kernel had free when the tab was opened, and
    /// reports the count still free through PropertyChanged. Its data context is the dialog's view
    /// model, which shows that count.
    /// </summary>
    public partial class GatingGroupsUC : UserControl, INotifyPropertyChanged
    {
        private readonly int _gatingGroupsFree;
        private int _numGatingGroupsSelected;

        public GatingGroupsUC(int numGatingGroupsAvailable)
        {
            _gatingGroupsFree = numGatingGroupsAvailable;
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int NumGatingGroupsSelected
        {
            get { return _numGatingGroupsSelected; }
        }

        public int NumGatingGroupsAvailable
        {
            get { return _gatingGroupsFree - _numGatingGroupsSelected; }
        }

        private void GatingGroupsBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ResourceCountEntry.Read(GatingGroupsBox, _gatingGroupsFree, ref _numGatingGroupsSelected))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NumGatingGroupsSelected)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NumGatingGroupsAvailable)));
            }
        }
    }
}
