using System;
using System.Windows;
using Common;

namespace GRAdmin.View
{
    /// <summary>
    /// Interaction logic for TimeSettings.xaml
    /// </summary>
    public partial class TimeSettingsDlgTimeOnly : Window
    {

		public bool UsePCTime { get; private set; }
        public DateTime SelectedTime { get; private set; }
        public DateTime SelectedDate { get; private set; }
    
        public TimeSettingsDlgTimeOnly(bool useLocalTime)
        {
            InitializeComponent();

            // The picker starts at the current PC time and date; the useLocalTime argument does
            // not affect this.
            TimeCtrl.Value = DateTime.Now;
            TimeCtrl.UpdateLayout();
            DateCtrl.SelectedDate = DateTime.Today.Date;
            DateCtrl.UpdateLayout();
        }

        #region event handlers
        private void OnOK(object sender, RoutedEventArgs e)
        {
            // Reads .Value from nullable properties, so a cleared time or date box throws here
            // instead of closing the dialog.
            UsePCTime = UsePCTimeRB.IsChecked.Value;
            SelectedTime = TimeCtrl.Value.Value;
            SelectedDate = DateCtrl.SelectedDate.Value;
   
            // Setting DialogResult closes the dialog and makes ShowDialog return true; Cancel
            // returns false through IsCancel.
            DialogResult = true;
        }

        #endregion event handlers
    }
}
