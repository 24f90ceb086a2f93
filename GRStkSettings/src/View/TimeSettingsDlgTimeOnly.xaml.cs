/*
 * Dialog showing a time control preset to the current time and a date picker preset to today.
 */
using System;
using System.Windows;

namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for TimeSettingsDlgTimeOnly.xaml
    /// </summary>
    public partial class TimeSettingsDlgTimeOnly 
    {
        public TimeSettingsDlgTimeOnly(bool useLocalTime)
        {
            InitializeComponent();
            TimeCtrl.Value = DateTime.Now;
            TimeCtrl.UpdateLayout();
            DateCtrl.SelectedDate = DateTime.Today.Date;
            DateCtrl.UpdateLayout();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult, so ShowDialog returns false.
            Close();
        }
    }
}
