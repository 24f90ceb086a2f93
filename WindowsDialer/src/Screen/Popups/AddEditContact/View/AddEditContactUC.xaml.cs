/*
 * Code-behind for a contact editing control that guards speed-dial choices. The view model is
 * whatever the DataContext holds, if it is an AddEditContactVM. When a combo box selection
 * conflicts, the user is asked to override: No restores the previous selection, Yes clears the
 * existing assignment through the view model.
 */
using System.Windows;
using System.Windows.Controls;
using WindowsDialer.Screen.AddEditContact.ViewModel;
using CommonResources.Properties;
using Common.Dialogs;

namespace WindowsDialer.Screen.Popups.AddEditContact.View
{
	/// <summary>
	/// Interaction logic for AddEditContactUC.xaml
	/// </summary>
	public partial class AddEditContactUC
	{
		private AddEditContactVM ViewModel
		{
			get { return DataContext as AddEditContactVM; }
		}

		#region ctor

		public AddEditContactUC()
		{
			InitializeComponent();
		}
		#endregion ctor

		#region Event Handling methods

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			int comboBoxIndex = (sender as ComboBox).SelectedIndex;
			// The phone entry is the combo box's own DataContext, so each combo edits its bound
			// entry.
			PhoneEntry phoneEntry = (sender as FrameworkElement).DataContext as PhoneEntry;

			if(ViewModel != null && !ViewModel.CheckValidSpeedDial(comboBoxIndex, phoneEntry))
			{
				// The selected index is put into the prompt text.
				if(C1MessageBox.Show(string.Format(CommonResources.Properties.Resources.sSpeedDialOverride, comboBoxIndex),
					CommonResources.Properties.Resources.sResOwerrideConfirm, MessageBoxButton.YesNo) == MessageBoxResult.No)
				{
					((ComboBox)sender).SelectedItem = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
					// Returning here skips RemoveSpeedDial, so the existing speed-dial assignment
					// is kept.
					return;
				}

				// Runs only after the user confirms, freeing the index so this entry can take it.
				ViewModel.RemoveSpeedDial(comboBoxIndex, phoneEntry);
			}
		}

		#endregion Event Handling methods
	}
}
