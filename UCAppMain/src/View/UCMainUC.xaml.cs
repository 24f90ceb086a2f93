/*
 * A WPF user control whose constructor just loads its XAML-declared layout.
 */
using System.Windows.Controls;

namespace UCAppMain.View
{
    public partial class UCMainUC : UserControl
    {
        public UCMainUC()
        {
            // Creates the XAML elements; named elements are null before this runs.
            InitializeComponent();
        }
    }
}
