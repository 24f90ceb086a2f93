/*
 * Opens with the time picker on the current time and the date picker on today. OK closes the
 * window without setting DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace HDLSettings.View
{
    /// <summary>
    /// Interaction logic for TimeSettingsDlgTimeOnly.xaml
    /// </summary>
    public partial class TimeSettingsDlgTimeOnly : Window
    {
        public TimeSettingsDlgTimeOnly (bool useLocalTime)
        {
            InitializeComponent();

            TimeCtrl.Value = DateTime.Now;
            TimeCtrl.UpdateLayout();
            DateCtrl.SelectedDate = DateTime.Today.Date;
            DateCtrl.UpdateLayout();
        }

        private void OnOK (object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
