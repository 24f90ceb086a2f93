namespace TNResourceAllocation.View
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The processing block and fader tab of the resource allocation dialog. It keeps the numbers
    /// the user asks for, which never exceed what the kernel had free when the tab was opened, and
    /// reports the counts still free through PropertyChanged. Its data context is the dialog's view
    /// model, which shows those counts.
    /// </summary>
    public partial class ProcBlockFaderUC : UserControl, INotifyPropertyChanged
    {
        private readonly int _procBlocksFree;
        private readonly int _fadersFree;
        private int _numProcBlocksSelected;
        private int _numFadersSelected;

        public ProcBlockFaderUC(int numProcBlocksAvailable, int numFadersAvailable)
        {
            _procBlocksFree = numProcBlocksAvailable;
            _fadersFree = numFadersAvailable;
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int NumProcBlocksSelected
        {
            get { return _numProcBlocksSelected; }
        }

        public int NumFadersSelected
        {
            get { return _numFadersSelected; }
        }

        public int NumProcBlocksAvailable
        {
            get { return _procBlocksFree - _numProcBlocksSelected; }
        }

        public int NumFadersAvailable
        {
            get { return _fadersFree - _numFadersSelected; }
        }

        private void ProcBlocksBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ResourceCountEntry.Read(ProcBlocksBox, _procBlocksFree, ref _numProcBlocksSelected))
            {
                OnPropertyChanged(nameof(NumProcBlocksSelected));
                OnPropertyChanged(nameof(NumProcBlocksAvailable));
            }
        }

        private void FadersBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ResourceCountEntry.Read(FadersBox, _fadersFree, ref _numFadersSelected))
            {
                OnPropertyChanged(nameof(NumFadersSelected));
                OnPropertyChanged(nameof(NumFadersAvailable));
            }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// Reads the number typed into a count box of the resource allocation dialog.
    /// </summary>
    internal static class ResourceCountEntry
    {
        /// <summary>
        /// Takes the box's number when it is a whole number from 0 up to max and returns whether the
        /// count changed; otherwise it tells the user why and puts the last count back in the box.
        /// </summary>
        internal static bool Read(TextBox box, int max, ref int count)
        {
            int value;
            if (!int.TryParse(box.Text, out value) || value < 0)
            {
                MessageBox.Show(Properties.Resources.AddResourcesErrNonInt, Properties.Resources.ErrorDlgTitle);
                value = count;
            }
            else if (value > max)
            {
                MessageBox.Show(Properties.Resources.NumberExceedsMaxAvailable, Properties.Resources.ErrorDlgTitle);
                value = count;
            }
            box.Text = value.ToString();
            if (value == count)
            {
                return false;
            }
            count = value;
            return true;
        }
    }
}
