namespace TNResourceAllocation.View
{
    using System.Windows.Controls;

    /// <summary>
    /// One tab of the resource allocation dialog: the free channels or beamforming mics of one
    /// kind, bound to its SingleChannelSelectorVM.
    /// </summary>
    public partial class SingleChannelSelectorUC : UserControl
    {
        public SingleChannelSelectorUC()
        {
            InitializeComponent();
        }
    }
}
