using System.Windows;

namespace DanteControllerMain.View
{
    /// <summary>
    /// The help and version window.
    /// </summary>
    public partial class HelpView : Window
    {
        public HelpView()
        {
            InitializeComponent();
        }
    }
}
