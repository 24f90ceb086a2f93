using DanteControllerFlow.Container;
using DanteControllerFlow.Manager;
using DanteControllerFlow.PropertyUC.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DanteControllerFlow.PropertyUC.View
{
    public partial class FlowAnnotationUC : UserControl
    {
        /// <summary>
        /// Code-behind for the note editor; every mouse, focus and button event is forwarded to the
        /// FlowObjectAnnotationVM held in DataContext.
        /// </summary>
        public FlowAnnotationUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is unset or of another type; only some handlers below check for
        /// that.
        /// </summary>
        private FlowObjectAnnotationVM ViewModel
        {
            get
            {
                return this.DataContext as FlowObjectAnnotationVM;
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Move, leave and lost-focus can still fire after DataContext has been cleared, so
            // these handlers skip a null view model.
            if (ViewModel != null)
            {
                ViewModel.Channel_MouseMove(sender, e);
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ButtonCancel_Click(sender, e);
        }

        private void txtContent_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.TextBox_PreviewMouseLeftButtonDown(sender, e);
        }

        private void txtTitle_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.TextBox_PreviewMouseLeftButtonDown(sender, e);

        }

        private void txtTitle_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ViewModel.TextBox_PreviewGotKeyboardFocus(sender, e);
        }

        private void txtTitle_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.TextBox_PreviewLostKeyboardFocus(sender, e);
            }
        }

        private void txtTitle_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.TextBox_MouseEnter(sender, e);
        }

        private void txtTitle_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.TextBox_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// ButtonSave_Click runs before SaveAnnotation, and the text is read straight from the
        /// boxes rather than through bindings.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ButtonSave_Click(sender, e);
            ViewModel.SaveAnnotation(txtTitle.Text, txtContent.Text);
        }

        /// <summary>
        /// Focusable is set before Focus() because Focus() returns false on a non-focusable
        /// element, so the title box takes the keyboard as soon as the note opens.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtTitle.Focusable = true;
            txtTitle.Focus();
        }
    }
}
