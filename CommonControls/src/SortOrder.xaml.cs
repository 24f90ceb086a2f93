/*
 * Code-behind for a sort-order picker that lists EChannelSortBy descriptions in a combo box,
 * preselects the saved default and raises SortOrderChanged with the chosen value.
 */
using Common;
using Common.Enumerations;
using ConsolePreferences.Properties;
using System.Collections.Generic;
using System.Windows.Controls;

namespace CommonControls.Dialogs
{
    public partial class SortOrder
    {
        public delegate void SortOrderChangedEvent(EChannelSortBy sortOrder);

        public event SortOrderChangedEvent SortOrderChanged;

        public List<string> SortItemsData => CommonMethods.GetEnumDescriptions(typeof(EChannelSortBy));

        public SortOrder()
        {
            InitializeComponent();

            SortCombo.ItemsSource = SortItemsData;
            // The enum's integer value is used as the list position, and both handlers cast the
            // position back, so list order must match the enum's underlying values.
            SortCombo.SelectedIndex = (int)Settings.Default.DefaultChannelSortOrder;
            SortLabel.Text = Properties.Resources.SortOrderLabel;
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e) => SortOrderChanged?.Invoke((EChannelSortBy)SortCombo.SelectedIndex);

        /// <summary>
        /// Setting SelectedIndex in the constructor fires this before any subscriber exists; the
        /// null-conditional invoke makes that a no-op.
        /// </summary>
        private void SortCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) => SortOrderChanged?.Invoke((EChannelSortBy)SortCombo.SelectedIndex);
    }
}
