namespace PartitionManager.View
{
    using System.Windows.Controls;

    /// <summary>
    /// The user control of Partition Manager.
    /// </summary>
    public partial class PartitionManagerUC : UserControl
    {
        /// <summary>
        /// Named markers and lock toggles come from the XAML; InitializeComponent must run before
        /// any of them are accessed.
        /// </summary>
        public PartitionManagerUC()
        {
            InitializeComponent();
        }
    }
}
