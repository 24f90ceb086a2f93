/*
 * Shows a modal window for choosing partitions and returns a list of NamingClonedGroupModel items.
 * Show builds a fresh window, makes the main window its owner where possible, gives the window and
 * inputs to MultiplePartitionPickerDialogVM as data context, then blocks in ShowDialog. The caller
 * gets whatever was stored in Result before the window closed; this class never sets Result
 * itself.
 */
using FlowView.Dialog.Model;
using FlowView.Dialog.ViewModel;
using FlowView.InternalModel;
using FlowView.Manager.Group;
using Model;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace FlowView.Dialog.View
{
    /// <summary>
    /// MultiplePartitionPickerDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class MultiplePartitionPickerDialog : Window
    {
        /// <summary>
        /// Each thread has its own slot, which every Show call overwrites and which is not cleared
        /// after the window closes.
        /// </summary>
        [System.ThreadStatic]
        private static MultiplePartitionPickerDialog _multiplePartitionPickerDialog = null;

        public List<NamingClonedGroupModel> Result { get; set; }

        public MultiplePartitionPickerDialog()
        {
            this.InitializeComponent();
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        public static List<NamingClonedGroupModel> Show(List<PartitionPickerModel> items, List<FlowLazyRoutingGroup> candidateGroup, Kernel kernel, GroupManager groupManager)
        {
            if (Application.Current == null)
            {
                return null;
            }

            _multiplePartitionPickerDialog = new MultiplePartitionPickerDialog();

            try
            {
                _multiplePartitionPickerDialog.Owner = Application.Current.MainWindow;
            }
            catch (System.Exception)
            {
                _multiplePartitionPickerDialog.Owner = null;
            }

            var vm = new MultiplePartitionPickerDialogVM(_multiplePartitionPickerDialog, items, candidateGroup, kernel, groupManager);

            _multiplePartitionPickerDialog.DataContext = vm;

            // ShowDialog blocks until the window closes, so Result is only read after the dialog
            // is gone.
            _multiplePartitionPickerDialog.ShowDialog();

            return _multiplePartitionPickerDialog.Result;
        }
    }
}
