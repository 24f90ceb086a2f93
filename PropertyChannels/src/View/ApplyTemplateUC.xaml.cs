using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The template list and its Apply and Cancel buttons, over an ApplyTemplateVM.
    /// </summary>
    public partial class ApplyTemplateUC : UserControl
    {
        public ApplyTemplateUC()
        {
            InitializeComponent();
        }
    }
}
