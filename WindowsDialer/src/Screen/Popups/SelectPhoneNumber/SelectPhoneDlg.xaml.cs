using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WindowsDialer.Screen.Popups.SelectPhoneNumber
{
	/// <summary>
	/// Interaction logic for SelectPhoneDlg.xaml
	/// </summary>
	public partial class SelectPhoneDlg : Window
	{
		/// <summary>
		/// Selected entry
		/// </summary>
		public PhoneEntry SelectedEntry { get; set; }

		#region ctor

		public SelectPhoneDlg()
		{
			InitializeComponent();
		}
		#endregion ctor

		#region Event Handling methods

		/// <summary>
		/// Window left button click event handler
		/// </summary>
		private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Any click outside the list closes the dialog as cancelled, with SelectedEntry left
			// unset.
			DialogResult = false;
			Close();
		}

		/// <summary>
		/// List selection changed event handler
		/// </summary>
		private void ListPhoneEntries_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The first selection ends the dialog at once, so a single click both chooses and
			// confirms.
			SelectedEntry = (PhoneEntry)ListPhoneEntries.SelectedItem;
			DialogResult = true;
			Close();
		}

		/// <summary>
		/// Marking the click handled stops it bubbling to the window handler, which would otherwise
		/// cancel.
		/// </summary>
		private void List_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
		}
		#endregion Event Handling methods

		#region protected methods

		protected override void OnInitialized(EventArgs e)
		{
			Window ApplicationMainWindow = Application.Current.MainWindow;

			base.OnInitialized(e);

			// Matches the main window's width and leaves a 77-pixel band above and below, so 154
			// comes off the height: a 700-high main window gives a 546-high dialog starting 77
			// below its top.
			this.Width = ApplicationMainWindow.ActualWidth;
			// 77 - offset for application main window panel of buttons
			this.Height = ApplicationMainWindow.ActualHeight - 154;
			this.Top = ApplicationMainWindow.Top + 77;
			this.Left = ApplicationMainWindow.Left;
		}
		#endregion protected methods
	}
}
