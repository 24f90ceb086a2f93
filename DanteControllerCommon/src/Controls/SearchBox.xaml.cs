/*
 * Collects typed search terms as tokens in ListSearchItems. Return with non-empty text appends the
 * text and clears the box. Backspace in a box that was already empty drops the last token, and
 * each token's button removes that token. PreviewKeyDown records whether the box was empty before
 * the key took effect, and KeyUp reads that flag. After each change, the text box is resized to
 * fill what the tokens leave of an 800-wide row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DanteController.Common.Controls
{
    /// <summary>
    /// Logique d'interaction pour SearchBox.xaml
    /// </summary>
    public partial class SearchBox : UserControl
    {
        public static readonly DependencyProperty ListSearchItemsProperty =
            DependencyProperty.Register("ListSearchItems", typeof(ObservableCollection<string>), typeof(SearchBox), new FrameworkPropertyMetadata(new ObservableCollection<string>()));
        public ObservableCollection<string> ListSearchItems
        {
            get { return (ObservableCollection<string>)GetValue(ListSearchItemsProperty); }
            set { SetValue(ListSearchItemsProperty, value); }
        }

        public static readonly DependencyProperty ChannelsProperty =
            DependencyProperty.Register("Channels", typeof(ObservableCollection<string>), typeof(SearchBox), new FrameworkPropertyMetadata(new ObservableCollection<string>()));
        public ObservableCollection<string> Channels
        {
            get { return (ObservableCollection<string>)GetValue(ChannelsProperty); }
            set { SetValue(ChannelsProperty, value); }
        }

        private string _selectedChannel;
        public string SelectedChannel
        {
            get { return _selectedChannel; }
            set
            {
                // Null assignments are ignored, so once a channel is set it cannot be cleared back
                // to null.
                if (value != null)
                {
                    _selectedChannel = value;
                }
                
            }
        }

        public SearchBox()
        {
            InitializeComponent();
            // Registered defaults are one collection shared by every SearchBox, so each instance
            // gets its own list here.
            SetCurrentValue(ListSearchItemsProperty, new ObservableCollection<string>());
        }

        /// <summary>
        /// Set by PreviewKeyDown before KeyUp runs. Without it, a Backspace that deletes the last
        /// character would leave the box empty by KeyUp and also remove a token.
        /// </summary>
        private bool _remove;
        private void Button_Click(object sender, RoutedEventArgs e)
        {   
            var b = sender as Button;
            // The clicked button's DataContext is cast to string, and the first equal entry is
            // removed, which matters because Return adds duplicates freely.
            ListSearchItems.Remove((string)b.DataContext);
            if (SearchTextBox.ActualWidth > 100)
            {
                // ActualWidth comes from the last layout pass: with tokens 300 wide the box
                // becomes 500. The resize only happens while the box is wider than 100.
                SearchTextBox.Width = 800 - SearchItems.ActualWidth;
            }            
        }

        private void SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back && _remove == true)
            {
                var item = ListSearchItems.LastOrDefault();
                if (item != null)
                {
                    ListSearchItems.RemoveAt(ListSearchItems.Count - 1);
                }
                if (SearchTextBox.ActualWidth > 100)
                {
                    SearchTextBox.Width = 800 - SearchItems.ActualWidth;
                }
            }
            else if (e.Key == Key.Return && !String.IsNullOrEmpty(SearchTextBox.Text))
            {
                ListSearchItems.Add(SearchTextBox.Text);
                SearchTextBox.Text = string.Empty;
                if (SearchTextBox.ActualWidth > 100)
                {
                    SearchTextBox.Width = 800 - SearchItems.ActualWidth;
                }
                // Removing and re-adding the text box moves it to the end of SearchControl's
                // children.
                SearchControl.Children.Remove(SearchTextBox);
                SearchControl.Children.Add(SearchTextBox);
            }
        }

        private void SearchTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (SearchTextBox.Text.Length == 0)
            {
                _remove = true;
            }
            else
            {
                _remove = false;
            }
        }
    }
}
