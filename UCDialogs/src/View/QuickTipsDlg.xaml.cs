using System;
using System.Windows;
using CommonResx = CommonResources.Properties.Resources;

namespace UCDialogs.View
{
    /// <summary>
    /// Interaction logic for QuickTipsDlg.xaml: shows the suite's quick tips one at a time, with
    /// the choice to show them at startup, which is saved in the console preferences.
    /// </summary>
    public partial class QuickTipsDlg : Window
    {
        /// <summary>
        /// The suite's tips, in their numbered order.
        /// </summary>
        private readonly string[] _tips =
        {
            CommonResx.QuickTip_1, CommonResx.QuickTip_2, CommonResx.QuickTip_3, CommonResx.QuickTip_4,
            CommonResx.QuickTip_5, CommonResx.QuickTip_6, CommonResx.QuickTip_7, CommonResx.QuickTip_8,
            CommonResx.QuickTip_9, CommonResx.QuickTip_10, CommonResx.QuickTip_11, CommonResx.QuickTip_12,
            CommonResx.QuickTip_13, CommonResx.QuickTip_14
        };

        private int _tipIndex;

        public QuickTipsDlg()
        {
            InitializeComponent();
            ShowTip(0);
        }

        /// <summary>
        /// Shows the tip at the index; the first follows the last, and the other way round.
        /// </summary>
        private void ShowTip(int index)
        {
            _tipIndex = (index + _tips.Length) % _tips.Length;
            TipNumberText.Text = String.Format("Tip {0} of {1}", _tipIndex + 1, _tips.Length);
            TipText.Text = _tips[_tipIndex];
        }

        private void PreviousBtn_Click(object sender, RoutedEventArgs e)
        {
            ShowTip(_tipIndex - 1);
        }

        private void NextBtn_Click(object sender, RoutedEventArgs e)
        {
            ShowTip(_tipIndex + 1);
        }

        /// <summary>
        /// The show-at-startup check box writes the setting through its binding; it is saved here.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            ConsolePreferences.Properties.Settings.Default.Save();
        }
    }
}
