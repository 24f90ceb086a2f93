using System;
using System.Windows;
using System.Windows.Controls;

namespace HDLAdmin.View
{
	public partial class TimeSettingsDlgTimeOnly
	{
		public TimeSettingsDlgTimeOnly(string useNetworkTime)
		{
      InitializeComponent();

       // Starts true, so it still reads true if the dialog is cancelled before OK.
       UseNTPServers = true;


      TimeCtrl.Value = DateTime.Now;
			TimeCtrl.UpdateLayout();
      
      DateCtrl.SelectedDate = DateTime.Today.Date;
			DateCtrl.UpdateLayout();
		}




    
	  public bool SetCurrentTimeDate { get; private set; }
    public bool UsePCTime { get; private set; }
		public DateTime SelectedTime { get; private set; }
    public DateTime SelectedDate { get; private set; }
    public bool UseNTPServers { get; private set; }


		/// <summary>
		/// Both pickers must hold a value when the time set in them is to be sent; otherwise the
		/// dialog stays open.
		/// </summary>
		private void OnOK(object sender, RoutedEventArgs e)
		{
      SetCurrentTimeDate = this.SetCurrentTimeCB.IsChecked.Value;
      UsePCTime = UsePCTimeRB.IsChecked.Value;
      if (SetCurrentTimeDate && !UsePCTime && (!TimeCtrl.Value.HasValue || !DateCtrl.SelectedDate.HasValue))
        return;
      SelectedTime = TimeCtrl.Value.GetValueOrDefault();
      SelectedDate = DateCtrl.SelectedDate.GetValueOrDefault();
      UseNTPServers = UseNTPRB.IsChecked.Value;
      
      DialogResult = true;
		}


		// If user sets the time manually and selects the time clock radio button,
		// if the PC time radio is not currently selected, automatically should make that radio selected 		
		private void SetCurrentTimeCB_Checked(object sender, RoutedEventArgs e)
		{
			// Checking the box selects PC time only when no time source is chosen yet.
			if (this.UsePCTimeRB.IsChecked == false && this.UseUserSetTimeRB.IsChecked == false)
			{
				this.UsePCTimeRB.IsChecked = true;
			}
		}
	}
}
