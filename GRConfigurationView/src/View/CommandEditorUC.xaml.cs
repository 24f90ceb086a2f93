/*
 * A user control keeps an IsInEditMode dependency property, default false. A middle-button press
 * or a double click toggles it, and Escape or keyboard focus leaving the control turns it off.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GRConfigurationView.View
{
	/// <summary>
	/// Interaction logic for CommandEditorUC.xaml
	/// </summary>
	public partial class CommandEditorUC : UserControl
	{
		public CommandEditorUC()
		{
			this.InitializeComponent();

			IsInEditMode = false;
		}

		public bool IsInEditMode
		{
			get
			{
				return (bool)GetValue(IsInEditModeProperty);
			}

			set
			{
				SetValue(IsInEditModeProperty, value);
			}
		}

		public static readonly DependencyProperty IsInEditModeProperty =
			DependencyProperty.Register("IsInEditMode",
										typeof(bool),
										typeof(CommandEditorUC),
										new UIPropertyMetadata(false, IsInEditModeUpdate));

		private static void IsInEditModeUpdate(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			CommandEditorUC uc = obj as CommandEditorUC;

			if (uc != null)
			{
				bool isEdit = uc.IsInEditMode;
			}
		}

		/// <summary>
		/// A middle press toggles and returns at once, so a middle double click is not toggled a
		/// second time by the ClickCount check.
		/// </summary>
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			if (e.MiddleButton == MouseButtonState.Pressed)
			{
				IsInEditMode = !IsInEditMode;
				return;
			}

			if (e.ClickCount == 2)
				IsInEditMode = !IsInEditMode;
		}

		/// <summary>
		/// Toggles on the preview double click and marks it handled, so the second OnMouseDown
		/// with ClickCount 2 does not toggle again; then lets the base class continue routing.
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

		private void ContentControlKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
				IsInEditMode = false;
		}

		private void Part_Content_PreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
				IsInEditMode = false;
		}

		private void CmdEditor_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Focus has moved to another element inside this control, so edit mode stays on and
			// the event is marked handled.
			if (IsKeyboardFocusWithin)
			{
				e.Handled = true;
				return;
			}

			IsInEditMode = false;
		}

		private void Part_Content_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsKeyboardFocusWithin)
			{
				return;
			}

			System.Windows.Input.FocusManager.GetFocusedElement(this.Parent);
		}
	}
}
