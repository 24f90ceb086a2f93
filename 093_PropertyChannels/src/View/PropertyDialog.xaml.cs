using System.Windows;

namespace PropertyChannels.View
{
    /// <summary>
    /// Window that shows a property panel in its presenter, for the panels' dialog layout.
    /// </summary>
    public partial class PropertyDialog : Window
    {
        public PropertyDialog()
        {
            InitializeComponent();
        }
    }
}
