/*
 * Code-behind for StackMgtView that loads its XAML content; the TimeServer1TB text-changed handler
 * has no body, so edits there run no code-behind logic.
 */
using System.Windows;
using System.Windows.Controls;
using Common.ValidationRules;
using System.Windows.Threading;
using Common.Dialogs;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for StackMgtView.xaml
    /// </summary>
    public partial class StackMgtView
    {
        public StackMgtView()
        {
            InitializeComponent();
        }

        private void TimeServer1TB_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
    }
}
