/*
 * Toggles an IsInEditMode dependency property on this editor control with a middle-button press or
 * a double click. It turns edit mode off on Escape or when focus leaves the control. The property
 * defaults to false and the constructor sets it false again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace MacroCommandCompiler.View
{
    /// <summary>
    /// Interaction logic for CommandEditorUC.xaml
    /// </summary>
    public partial class CommandEditorUC
    {
        public static readonly DependencyProperty IsInEditModeProperty =
           DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(CommandEditorUC), new UIPropertyMetadata(false, IsInEditModeUpdate));

        public CommandEditorUC()
        {
            InitializeComponent();

            IsInEditMode = false;
        }

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        private static void IsInEditModeUpdate(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CommandEditorUC ctrl = obj as CommandEditorUC;
            if (ctrl != null)
            {
                var cmdIsInEdit = ctrl.IsInEditMode;
            }
        }

        /// <summary>
        /// A middle-button press toggles edit mode and returns, so the click-count check below is
        /// not reached for it.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            if (e.MiddleButton== MouseButtonState.Pressed)
            {
                IsInEditMode = !IsInEditMode;
                return;
            }
            // A double click is handled by the preview double-click handler, so this does not
            // toggle a second time for it.
            if (e.ClickCount == 2)
            {
                // inform the table to come into edit mode
                IsInEditMode = !IsInEditMode;
            }
        }

        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
        {
            IsInEditMode = !IsInEditMode;
            // Marking the event handled stops it from travelling further, and the toggle here
            // happens before the base handler runs.
            e.Handled = true;
            base.OnPreviewMouseDoubleClick(e);
        }

        /// <summary>
        /// Losing focus always ends edit mode, with no check of where focus went.
        /// </summary>
        private void ContentControlLostFocus(object sender, RoutedEventArgs e)
        {
            IsInEditMode = false;
        }

        private void ContentControlKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                IsInEditMode = false;
            }
        }

        private void part_Content_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                IsInEditMode = false;
            }
        }

        private void CmdEditor_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus moving between elements inside this control keeps edit mode. Only focus
            // leaving the control entirely turns it off.
            if (IsKeyboardFocusWithin)
            {
                e.Handled = true;
            }
            else
            {
                IsInEditMode = false;
            }
        }

        private void part_Content_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(IsKeyboardFocusWithin) 
                return;
            FocusManager.GetFocusedElement(Parent);
        }
    }
}
