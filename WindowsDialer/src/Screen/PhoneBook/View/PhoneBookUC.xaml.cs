/*
 * Code-behind for a phone book control with a grouped list. Letter buttons scroll the list to the
 * matching group, and the search box shows a placeholder text while it is empty and unfocused.
 * Mouse-wheel scrolling is slowed, and the list selection is cleared when focus leaves.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using log4net;

using CommonResources.Properties;

namespace WindowsDialer.Screen.PhoneBook.View
{
    /// <summary>
    /// Логика взаимодействия для PhoneBookUC.xaml
    /// </summary>
    public partial class PhoneBookUC : UserControl
    {
        public PhoneBookUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// при нажатии на букву группы прокручиваем список к этой группе
        /// </summary>
        private void GroupLetter_Click(object sender, RoutedEventArgs e)
        {
           Button sendedBtn = sender as Button;
            if (sendedBtn != null)
            {
                // Picks groups whose name equals the button's caption. If none match, nothing
                // scrolls.
                var groups = from CollectionViewGroup groupe in lstviewPhoneBook.Items.Groups
                             where (string)groupe.Name == sendedBtn.Content as string
                             select groupe;
                var firts_group = groups.FirstOrDefault();
                if (firts_group != null)
                {
                    lstviewPhoneBook.ScrollIntoView(firts_group);
                }
            }
            
        }

        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Clears the text only when it is exactly the localized placeholder, so typed text is
            // kept.
            if (SearchBox.Text.Equals(CommonResources.Properties.Resources.sSearch))
            {
                SearchBox.Text = "";
            }
        }

        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(SearchBox.Text))
            {
                // Pairs with GotFocus: the placeholder returns only when the box is left empty.
                SearchBox.Text = CommonResources.Properties.Resources.sSearch;
            }
        }

        private void scrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            // Integer division: a 120 delta notch moves 12 units, and a positive delta scrolls up.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta/10);
            // Marking the event handled stops the default, larger scroll from also running.
            e.Handled = true;
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // LostFocus bubbles, so this also runs when focus moves between child elements.
            lstviewPhoneBook.UnselectAll();
        }
    }
}
