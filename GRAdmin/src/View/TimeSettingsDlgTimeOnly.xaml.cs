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
            UsePCTime = UsePCTimeRB.IsChecked.Value;
            // A cleared time or date box keeps the dialog open only when the time set below is
            // used; with PC time a cleared box is allowed.
            if (!UsePCTime && (!TimeCtrl.Value.HasValue || !DateCtrl.SelectedDate.HasValue))
                return;
            SelectedTime = TimeCtrl.Value.GetValueOrDefault();
            SelectedDate = DateCtrl.SelectedDate.GetValueOrDefault();
   
            // Setting DialogResult closes the dialog and makes ShowDialog return true; Cancel
            // returns false through IsCancel.
            DialogResult = true;
        }

        #endregion event handlers
    }
}
