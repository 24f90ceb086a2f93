/*
 * Dialog for applying one crosspoint type, gain and mute setting to several crosspoints at once.
 * The constructor fills the type list according to the routing category, preselects its first
 * entry and loads the initial gain and mute. The properties read and write the controls directly,
 * so their values stay readable after the dialog closes. Choosing None in the list disables the
 * gain and mute controls.
 */
using static Common.Utahsystem;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using TNMatrix.Properties;

namespace TNMatrix.View
{
    /// <summary>
    /// Interaction logic for SetMultipleCrosspointsDlg.xaml
    /// </summary>
    public partial class SetMultipleCrosspointsDlg : Window
    {
        /// <summary>
        /// Converts between the control's double and decimal; the control limits it to -20 through
        /// 12 in steps of 0.5.
        /// </summary>
        public decimal NewAttenuation
        {
            get { return (decimal)gainControl.Value; }
            set { gainControl.Value = (double)value; }
        }

        public bool IsMuted
        {
            get { return isMutedCB.IsChecked.Value; }
            set { isMutedCB.IsChecked = value; isMutedCB.UpdateLayout(); }
        }

        public string SelectedCrosspointType
        {
            get { return (string)CrosspointTypeCombo.SelectedItem; }
            set { CrosspointTypeCombo.SelectedItem = value; }
        }

        /// <summary>
        /// routingCategory 1 lists the MatrixLegGated, MatrixLegNonGated and MatrixLegPreAEC
        /// strings, 2 drops MatrixLegPreAEC, and any other value lists only MatrixLegCrosspoint;
        /// None is always the last entry.
        /// </summary>
        public SetMultipleCrosspointsDlg(decimal initialAttenuation, bool isMuted, int routingCategory)
        {
            InitializeComponent();
            List<string> itemsSource = new List<string>();
            if (routingCategory == 1)
            {
                itemsSource.Add(TNMatrix.Properties.Resources.MatrixLegGated);
                itemsSource.Add(TNMatrix.Properties.Resources.MatrixLegNonGated);
                itemsSource.Add(TNMatrix.Properties.Resources.MatrixLegPreAEC);
                itemsSource.Add(TNMatrix.Properties.Resources.None);
            }
            else if (routingCategory == 2)
            {
                itemsSource.Add(TNMatrix.Properties.Resources.MatrixLegGated);
                itemsSource.Add(TNMatrix.Properties.Resources.MatrixLegNonGated);
                itemsSource.Add(TNMatrix.Properties.Resources.None);
            }
            else
            {
                itemsSource.Add(TNMatrix.Properties.Resources.MatrixLegCrosspoint);
                itemsSource.Add(TNMatrix.Properties.Resources.None);
            }

            CrosspointTypeCombo.ItemsSource = itemsSource;
            
            // Index 0 is never None, so the dialog opens on a real leg type rather than on None.
            CrosspointTypeCombo.SelectedIndex = 0; 
            gainControl.Minimum = -20.0;
            gainControl.Maximum = 12.0;
            gainControl.Increment = 0.5;
            // The range is set before the value, so the initial gain is applied within the -20 to
            // 12 limits.
            gainControl.Value = (double)initialAttenuation;
            isMutedCB.IsChecked = isMuted;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the result; callers read NewAttenuation, IsMuted and
            // SelectedCrosspointType from the controls afterwards.
            DialogResult =true;
        }

        /// <summary>
        /// Compares against the localized None resource string, so the list items and this check
        /// must come from the same resource.
        /// </summary>
        private void CrosspointTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            gainControl.IsEnabled = ((string)CrosspointTypeCombo.SelectedItem) != TNMatrix.Properties.Resources.None;
            isMutedCB.IsEnabled = ((string)CrosspointTypeCombo.SelectedItem) != TNMatrix.Properties.Resources.None;
        }
    }
}
