namespace TNStkSettings.View
{
    /// <summary>
    /// The TN stack-settings tab that EvleRia's workspace shows: the partitions and the stack page;
    /// its DataContext is a StackSettingsTabViewVM.
    /// </summary>
    public partial class StackSettingsTabView
    {
        public StackSettingsTabView()
        {
            InitializeComponent();
        }
    }
}
