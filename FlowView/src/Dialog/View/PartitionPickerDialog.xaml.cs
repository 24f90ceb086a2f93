/*
 * Shows a modal window for picking one partition from a list of PartitionPickerModel items and
 * returns the choice as a string. Show creates the window, sets its owner, and attaches a
 * PartitionPickerDialogVM that gets the window and the isSelectAtomicPartition flag. It then
 * blocks in ShowDialog and returns Result.
 */
using FlowView.Dialog.Model;
using FlowView.Dialog.ViewModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace FlowView.Dialog.View
{
    /// <summary>
    /// PartitionPickerDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class PartitionPickerDialog : Window
    {
        [System.ThreadStatic]
        private static PartitionPickerDialog _partitionPickerDialog = null;

        public string Result { get; set; }

        public PartitionPickerDialog()
        {
            this.InitializeComponent();
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }     

        public static string Show(List<PartitionPickerModel> items, bool isSelectAtomicPartition)
        {
            if (Application.Current == null)
            {
                return null;
            }

            _partitionPickerDialog = new PartitionPickerDialog();

            try
            {
                _partitionPickerDialog.Owner = Application.Current.MainWindow;
            }
            catch (System.Exception)
            {
                _partitionPickerDialog.Owner = null;
            }

            var vm = new PartitionPickerDialogVM(_partitionPickerDialog, items, isSelectAtomicPartition);
            _partitionPickerDialog.DataContext = vm;

            _partitionPickerDialog.ShowDialog();

            // Result is null if nothing assigned it before the window closed, as when
            // CloseCommandHandler runs, because that handler only calls Close.
            return _partitionPickerDialog.Result;
        }
    }
}
