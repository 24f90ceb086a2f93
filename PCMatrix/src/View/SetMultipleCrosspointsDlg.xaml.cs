/*
 * Dialog that applies one crosspoint type, attenuation and mute state to several crosspoints at
 * once. The constructor fills the type list according to routingCategory, selects the first entry
 * and seeds the gain and mute controls. The properties read and write those controls directly, so
 * after OK sets DialogResult the caller reads its choices from them. Choosing the None type
 * disables the gain and mute controls.
 */
using PCMatrix.ViewModel;
using System.Collections.Generic;
using System.Windows;

namespace PCMatrix.View
{
    /// <summary>
    /// Interaction logic for SetMultipleCrosspointsDlg.xaml
    /// </summary>
    public partial class SetMultipleCrosspointsDlg : Window
    {
        public decimal NewAttenuation
        {
            get { return (decimal)gainControl.Value; }
            set
            {
                gainControl.Value = (double)value;
            }
        }

        public bool IsMuted
        {
            // IsChecked is a nullable bool, and reading it through Value throws if it is null.
            get { return isMutedCB.IsChecked.Value; }
            set
            {
                isMutedCB.IsChecked = value;
                isMutedCB.UpdateLayout();
            }
        }

        public string SelectedCrosspointType
        {
            get { return (string)CrosspointTypeCombo.SelectedItem; }
            set
            {
                CrosspointTypeCombo.SelectedItem = value;
            }
        }
        public SetMultipleCrosspointsDlg(decimal initialAttenuation, bool isMuted, int routingCategory) 
        {
            // Lay it out
            InitializeComponent();
            List<string> combovalues = new List<string>();
            // Category 1 offers gated, non-gated, pre-AEC and None; category 2 drops pre-AEC; any
            // other value, including 0, gets only the crosspoint entry and None.
            if (routingCategory == 1)
            {
                combovalues.Add(PCMatrix.Properties.Resources.MatrixLegGated);
                combovalues.Add(PCMatrix.Properties.Resources.MatrixLegNonGated);
                combovalues.Add(PCMatrix.Properties.Resources.MatrixLegPreAEC);
                combovalues.Add(PCMatrix.Properties.Resources.None);
            }
            else if (routingCategory == 2)
            {
                combovalues.Add(PCMatrix.Properties.Resources.MatrixLegGated);
                combovalues.Add(PCMatrix.Properties.Resources.MatrixLegNonGated);
                combovalues.Add(PCMatrix.Properties.Resources.None);
            }
            else
            {
                combovalues.Add(PCMatrix.Properties.Resources.MatrixLegCrosspoint);
                combovalues.Add(PCMatrix.Properties.Resources.None);
            }
            CrosspointTypeCombo.ItemsSource = combovalues;
            // The first entry is not None in any category, so the initial selection leaves the
            // gain and mute controls usable.
            CrosspointTypeCombo.SelectedIndex = 0;
            gainControl.Minimum = -20.0;
            gainControl.Maximum = 12;
            gainControl.Increment = 0.5;
            gainControl.Value = (double)initialAttenuation;
            isMutedCB.IsChecked = isMuted;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        { 
                this.DialogResult = true;
        }

        private void CrosspointTypeCombo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The comparison is by string value against the None resource, so the selected item
            // must be one of the resource strings added in the constructor.
            gainControl.IsEnabled = (string)CrosspointTypeCombo.SelectedItem != PCMatrix.Properties.Resources.None;
            isMutedCB.IsEnabled = (string)CrosspointTypeCombo.SelectedItem != PCMatrix.Properties.Resources.None;
        }
    }
}
