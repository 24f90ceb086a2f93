using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A label that is edited in place (a flow item's name): read-only text until a double click
    /// opens it for editing; Enter or leaving it ends the edit, Escape (where enabled) takes the
    /// text back. <see cref="InternalText"/> follows the text as it is typed.
    /// </summary>
    public class EditableTextBlockUC : TextBox
    {
        public static readonly DependencyProperty InternalTextProperty = DependencyProperty.Register(
            "InternalText", typeof(string), typeof(EditableTextBlockUC),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnInternalTextChanged));

        public static readonly DependencyProperty IsInEditModeProperty = DependencyProperty.Register(
            "IsInEditMode", typeof(bool), typeof(EditableTextBlockUC), new PropertyMetadata(false, OnIsInEditModeChanged));

        public static readonly DependencyProperty IsCancelKeyEnabledProperty = DependencyProperty.Register(
            "IsCancelKeyEnabled", typeof(bool), typeof(EditableTextBlockUC), new PropertyMetadata(false));

        public static readonly DependencyProperty ExternalTextProperty = DependencyProperty.Register(
            "ExternalText", typeof(string), typeof(EditableTextBlockUC), new PropertyMetadata(null));

        private string _textBeforeEdit;

        public EditableTextBlockUC()
        {
            IsReadOnly = true;
            BorderThickness = new Thickness(0);
            Background = null;
            Cursor = Cursors.Arrow;
        }

        /// <summary>The text shown and edited; bound to the item's name.</summary>
        public string InternalText
        {
            get { return (string)GetValue(InternalTextProperty); }
            set { SetValue(InternalTextProperty, value); }
        }

        /// <summary>True while the text is open for editing.</summary>
        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        /// <summary>Escape ends the edit and takes back the text it started with.</summary>
        public bool IsCancelKeyEnabled
        {
            get { return (bool)GetValue(IsCancelKeyEnabledProperty); }
            set { SetValue(IsCancelKeyEnabledProperty, value); }
        }

        /// <summary>A text that goes with the label (the kind of item it names).</summary>
        public string ExternalText
        {
            get { return (string)GetValue(ExternalTextProperty); }
            set { SetValue(ExternalTextProperty, value); }
        }

        private static void OnInternalTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var label = (EditableTextBlockUC)d;
            string text = (string)e.NewValue ?? string.Empty;
            if (label.Text != text)
            {
                label.Text = text;
            }
        }

        private static void OnIsInEditModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var label = (EditableTextBlockUC)d;
            bool editing = (bool)e.NewValue;
            label.IsReadOnly = !editing;
            label.Cursor = editing ? Cursors.IBeam : Cursors.Arrow;
            if (editing)
            {
                label._textBeforeEdit = label.InternalText;
                label.Focus();
                label.SelectAll();
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (InternalText != Text)
            {
                SetCurrentValue(InternalTextProperty, Text);
            }
            base.OnTextChanged(e);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            IsInEditMode = true;
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsInEditMode && e.Key == Key.Enter)
            {
                IsInEditMode = false;
                MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
                return;
            }

            if (IsInEditMode && e.Key == Key.Escape && IsCancelKeyEnabled)
            {
                Text = _textBeforeEdit ?? string.Empty;
                IsInEditMode = false;
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            IsInEditMode = false;
            base.OnLostFocus(e);
        }
    }
}
