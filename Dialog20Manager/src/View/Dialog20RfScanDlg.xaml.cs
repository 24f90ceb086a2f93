/*
 * Code-behind for an RF scan window that hands its values to the IDialogVM held in DataContext.
 * The OK button closes the window only after DialogValidator passes and OnOK reports success.
 */
using Common.Interfaces;
using Common.ValidationRules;
using System.Windows;
using Xceed.Wpf.Toolkit;
using System.Windows.Controls;

namespace Dialog20Manager.View
{
    /// <summary>
    /// Interaction logic for Dialog20RfScanDlg.xaml
    /// </summary>
    public partial class Dialog20RfScanDlg : Window
    {
        public Dialog20RfScanDlg()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (!DialogValidator.IsValid(this))
                return;

            if (((IDialogVM)this.DataContext).OnOK())
                this.Close();
        }

        #region Implementation
        /// <summary>
        /// Closing calls OnOK without checking its result, so the window always closes. After a
        /// successful OK, Close() triggers this handler and OnOK runs a second time.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((IDialogVM)this.DataContext).OnOK();
        }
        #endregion
    }
}
