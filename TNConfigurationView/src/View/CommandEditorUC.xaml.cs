/*
 * A user control that switches between a display state and an edit state through the IsInEditMode
 * dependency property. Middle-clicks and double-clicks toggle the mode. Escape key-ups and loss of
 * focus switch it off. Together these end editing once the user leaves the control or cancels with
 * Escape.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ViewModelSupport;
using ZalviVio;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for CommandEditorUC.xaml
    /// </summary>
    public partial class CommandEditorUC : UserControl
    {
        public CommandEditorUC()
        {
            InitializeComponent();
            // Assigning after InitializeComponent gives the property a local value of false, which
            // outranks any style setter for it.
            IsInEditMode = false;
        }

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsInEditMode.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(CommandEditorUC), new UIPropertyMetadata(false, new PropertyChangedCallback(IsInEditModeUpdate)));
        /// <summary>
        /// Runs after each change of IsInEditMode; the cast guards against being called for an
        /// object of another type.
        /// </summary>
        private static void IsInEditModeUpdate(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CommandEditorUC editor = obj as CommandEditorUC;
            if (editor != null)
            {
                bool val = editor.IsInEditMode;
            }
        }

        /// <summary>
        /// A middle-button press toggles and returns at once. On a middle double-click the second
        /// press has ClickCount 2, and without the return it would toggle a second time and undo
        /// the first.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                IsInEditMode = !IsInEditMode;
                return;
            }

            // Toggle the IsInEditMode flag if double left-clicked in background region of the editor.
            if (e.ClickCount == 2)
            {
                IsInEditMode = !IsInEditMode;
            }
        }

        /// <summary>
        /// A double-click raises this preview event before the second OnMouseDown with
        /// ClickCount 2; marking it handled keeps the gesture to a single toggle.
        /// </summary>
        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
        {
            IsInEditMode = !IsInEditMode;
            e.Handled = true;

            base.OnPreviewMouseDoubleClick(e);
        }



        private void ContentControlLostFocus(object sender, RoutedEventArgs e)
        {
            IsInEditMode = false;
        }

        /// <summary>
        /// Only Escape ends editing here; any other key leaves the mode as it is.
        /// </summary>
        private void ContentControlKeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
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

        /// <summary>
        /// LostKeyboardFocus bubbles up from child elements. If focus moved to another element
        /// still inside this control, the event is marked handled and editing continues. Only focus
        /// leaving the control entirely clears the mode.
        /// </summary>
        private void CmdEditor_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (this.IsKeyboardFocusWithin)
            {
                e.Handled = true;
                return;
            }
            IsInEditMode = false;
        }

        private void part_Content_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsKeyboardFocusWithin == false)
            {
                IInputElement focused = FocusManager.GetFocusedElement(this.Parent);
            }
        }
    }
}
