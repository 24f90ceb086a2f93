/*
 * A list-view user control that selects a ListViewItem as soon as the item container gets focus,
 * by click or keyboard.
 */
using System.Windows;
using System.Windows.Controls;

namespace GRConfigurationView.View
{
	/// <summary>
	/// Interaction logic for ConvergeMatrixEventsUC.xaml
	/// </summary>
	public partial class ConvergeMatrixEventsUC : UserControl
	{
		public ConvergeMatrixEventsUC()
		{
			this.InitializeComponent();
		}

		private void OnListViewItemContainerFocused(object sender, RoutedEventArgs e)
		{
			ListViewItem item = sender as ListViewItem;
			// Events raised by anything other than a ListViewItem are ignored.
			if (item != null)
			{
				// Select the clicked style.
				item.IsSelected = true;
			}
		}

		private void OnListViewItemContainerLostFocus(object sender, RoutedEventArgs e)
		{
			ListViewItem item = sender as ListViewItem;
		}
	}
}
