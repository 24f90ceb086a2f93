namespace TNStkSettings.View
{
    /// <summary>
    /// The stack's devices and resource counts; its DataContext is a DeviceAllocationVM.
    /// </summary>
    public partial class DeviceAllocationUC
    {
        public DeviceAllocationUC()
        {
            InitializeComponent();
        }
    }
}
