/*
 * Shows a modal window that offers a list of OptionalDialogModel items with a title and an
 * optional message, and returns the item stored in Result. Show creates the window, sets its
 * owner, attaches an OptionalDialogVM that holds the window itself, then blocks in ShowDialog.
 */
using FlowView.Dialog.Model;
using FlowView.Dialog.ViewModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace FlowView.Dialog.View
{
    /// <summary>
    /// OptionalDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class OptionalDialog : Window
    {
        [System.ThreadStatic]
        private static OptionalDialog _optionalDialog = null;

        public OptionalDialogModel Result { get; set; }

        public OptionalDialog()
        {
            this.InitializeComponent();
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        public static OptionalDialogModel Show(List<OptionalDialogModel> items, string title, string message = "")
        {
            if (Application.Current == null)
            {
                return null;
            }

            _optionalDialog = new OptionalDialog();

            try
            {
                // Reading MainWindow throws when called off the UI thread, and the dialog then
                // opens without an owner.
                _optionalDialog.Owner = Application.Current.MainWindow;
            }
            catch (System.Exception)
            {
                _optionalDialog.Owner = null;
            }

            var vm = new OptionalDialogVM(_optionalDialog, items, title, message);
            _optionalDialog.DataContext = vm;

            _optionalDialog.ShowDialog();

            return _optionalDialog.Result;
        }
    }
}
