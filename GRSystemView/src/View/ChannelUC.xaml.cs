/*
 * User control whose code-behind selects a text box's whole content when it gains focus, so typing
 * replaces the old value.
 */
using System.Windows;
using System.Windows.Controls;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for ChannelUC.xaml
    /// </summary>
    public partial class ChannelUC : UserControl
    {
        public ChannelUC()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The as-cast leaves non-TextBox senders alone.
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }
    }
}
