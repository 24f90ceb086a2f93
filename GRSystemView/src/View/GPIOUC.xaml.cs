/*
 * A user control whose text boxes select their whole contents on focus, so typing replaces the old
 * value.
 */
using System.Windows.Controls;
using System.Windows;

namespace GRSystemView.View
{
    public partial class GPIOUC : UserControl
    {
        public GPIOUC()
        {
            InitializeComponent();
        }
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }
    }
}
