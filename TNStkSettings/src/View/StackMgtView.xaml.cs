namespace TNStkSettings.View
{
    /// <summary>
    /// The TN stack settings page; its DataContext is a StackMgtVM.
    /// </summary>
    public partial class StackMgtView
    {
        public StackMgtView()
        {
            InitializeComponent();
        }
    }
}
