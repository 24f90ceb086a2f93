/*
 * A modal color and opacity picker window, opened through the static Show. Show builds the dialog
 * and its view model, blocks in ShowDialog and then returns Result. While the window is open,
 * changes to the color picker and the opacity slider are reported live through
 * BoxPropertyChangedCallback, using the view model's current hex color and opacity.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using FlowView.ColoredBox.Dialog.ViewModel;
using FlowView.Helpers;

namespace FlowView.ColoredBox.Dialog {
	/// <summary>
	/// Interaction logic for ColoredBoxPickerDialog.xaml
	/// </summary>
	public partial class ColoredBoxPickerDialog : Window {
		/// <summary>
		/// ThreadStatic, so each UI thread holds its own instance; it is replaced on every call to
		/// Show.
		/// </summary>
		[ThreadStatic] private static ColoredBoxPickerDialog _coloredBoxPickerDialog = null;
		public Action<string, double> BoxPropertyChangedCallback;
        public PickedColorModel Result { get; set; }
        public ColoredBoxPickerDialog() {
			InitializeComponent();
		}

		private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e) {
			Close();
		}

		/// <summary>
		/// Returns null without showing anything when there is no current Application.
		/// </summary>
		public static PickedColorModel Show(string background = "a5acb7", double opacity = 0.8, 
            string boxName = "") {
			if(Application.Current == null) {
				return null;
			}
			_coloredBoxPickerDialog = new ColoredBoxPickerDialog();
			// If assigning the main window as owner throws, the dialog falls back to having no
			// owner and is still shown.
			try {
				_coloredBoxPickerDialog.Owner = Application.Current.MainWindow;
			} catch(Exception) {
				_coloredBoxPickerDialog.Owner = null;
			}
			ColoredBoxPickerDialogVM viewModel = new ColoredBoxPickerDialogVM(_coloredBoxPickerDialog,
				background, opacity, boxName, false);
            _coloredBoxPickerDialog.DataContext = viewModel;
			_coloredBoxPickerDialog.ShowDialog();
            return _coloredBoxPickerDialog.Result;
		}

		private void ColoredBoxesColorPicker_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<System.Windows.Media.Color?> e) {
			// A null NewValue, as from a cleared picker, leaves both the hex color and the
			// callback untouched.
			if(DataContext is ColoredBoxPickerDialogVM viewModel && e.NewValue != null) {
				viewModel.BackgroundColorAsHEX = ColorHelper.ConvertToHexFromColor(e.NewValue.Value, 0f);
                BoxPropertyChangedCallback?.Invoke(viewModel.BackgroundColorAsHEX, viewModel.CurrentOpacity);
            }
		}

		private void OpacitySlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
			if(DataContext is ColoredBoxPickerDialogVM viewModel) {
                // Reports the opacity from the view model rather than from e, together with the
                // current hex color.
                BoxPropertyChangedCallback?.Invoke(viewModel.BackgroundColorAsHEX, viewModel.CurrentOpacity);
			}
		}
	}
}
