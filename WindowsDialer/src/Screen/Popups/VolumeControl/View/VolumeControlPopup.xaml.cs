/*
 * Shows a volume popup the same width as the main window and 77 units below its top edge.
 * ShowPopup needs a VolumeControlPopupVM as DataContext, or it does nothing. Before showing, it
 * subscribes to the view model's close and location events and starts its timer. The close handler
 * detaches both handlers, returns focus to the main window and closes the popup.
 */
using System.Windows;
using WindowsDialer.Screen.Popups.VolumeControl.ViewModel;

namespace WindowsDialer.Screen.Popups.VolumeControl.View
{
	/// <summary>
	/// Interaction logic for VolumeControlPopup.xaml
	/// </summary>
	public partial class VolumeControlPopup
	{
		private VolumeControlPopupVM ViewModel
		{
			get { return DataContext as VolumeControlPopupVM; }
		}

		#region ctor

		public VolumeControlPopup()
		{
			InitializeComponent();
		}
		#endregion ctor

		#region public methods

		public void ShowPopup()
		{
			if (ViewModel != null)
			{
				ViewModel.CloseWindowEvt += ViewModel_CloseWindowEvt;
				ViewModel.MainWindowLocationChangedEvt += ViewModel_MainWindowLocationChangedEvt;
				ViewModel.StartTimer();
				this.Show();
			}
		}
		#endregion public methods

		#region event handling methods

		/// <summary>
		/// Keeps the popup aligned while the main window moves. Only width and position change;
		/// height stays as it was.
		/// </summary>
		private void ViewModel_MainWindowLocationChangedEvt()
		{
			Window ApplicationMainWindow = Application.Current.MainWindow;

			this.Width  = ApplicationMainWindow.ActualWidth;
			this.Top    = ApplicationMainWindow.Top + 77;
			this.Left   = ApplicationMainWindow.Left;
		}

		private void ViewModel_CloseWindowEvt()
		{
			// Both handlers are detached before closing, so later view model events no longer
			// reach this closed window.
			ViewModel.CloseWindowEvt -= ViewModel_CloseWindowEvt;
			ViewModel.MainWindowLocationChangedEvt -= ViewModel_MainWindowLocationChangedEvt;
			Application.Current.MainWindow.Focus();
			this.Close();
		}
		#endregion event handling methods

		#region protected methods

		protected override void OnInitialized(System.EventArgs e)
		{
			Window ApplicationMainWindow = Application.Current.MainWindow;

			base.OnInitialized(e);

			this.Width  = ApplicationMainWindow.ActualWidth;
			// Example: a main window with Top 100 puts the popup's Top at 177.
			this.Top    = ApplicationMainWindow.Top + 77;	// 77 - offset for application main window panel of buttons
			this.Left   = ApplicationMainWindow.Left;
		}
		#endregion protected methods
	}
}
