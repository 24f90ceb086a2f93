/*
 * Code-behind for the favorites view: letter buttons scroll the list to the matching group, the
 * search box swaps placeholder text on focus, wheel scrolling is slowed, and losing focus clears
 * the selection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommonResources.Properties;
using Control = System.Windows.Controls.Control;
using UserControl = System.Windows.Controls.UserControl;

namespace WindowsDialer.Screen.Favorites.View
{
	public partial class FavoritesUC : UserControl
	{
		public FavoritesUC()
		{
			InitializeComponent();
		}

		private void GroupLetter_Click(object sender, RoutedEventArgs e)
		{
			Button btn = sender as Button;
			if (btn != null)
			{
				var groups = lstviewFavorites.Items.Groups.Cast<System.Windows.Data.CollectionViewGroup>();

				String name = btn.Content as String;
				// Group names are cast to strings and compared to the button text; a letter with
				// no matching group does nothing.
				var group = groups.FirstOrDefault(p => (String)p.Name == name);

				if (group != null)
					lstviewFavorites.ScrollIntoView(group);
			}
		}

		private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
		{
			// Only the placeholder is cleared, so typed text survives refocusing.
			if (SearchBox.Text.Equals(CommonResources.Properties.Resources.sSearch))
				SearchBox.Text = "";
		}

		private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
		{
			if (String.IsNullOrEmpty(SearchBox.Text))
				SearchBox.Text = CommonResources.Properties.Resources.sSearch;
		}

		private void scrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			ScrollViewer scrollViewer = (ScrollViewer)sender;
			// One wheel notch (Delta 120) moves 12 units by integer division; subtracting makes
			// wheel-up scroll upward.
			scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta / 10);
			e.Handled = true;
		}

		private void UserControl_LostFocus(object sender, RoutedEventArgs e)
		{
			lstviewFavorites.UnselectAll();
		}
	}
}
