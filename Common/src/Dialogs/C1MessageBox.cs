using System.Windows;
using System.Windows.Controls;

namespace Common.Dialogs
{
    /// <summary>
    /// The suite's message box: a window with the message and the buttons of a MessageBoxButton
    /// set, shown modally over its owner (the main window when none is given). Its Show overloads
    /// mirror MessageBox.Show and give the chosen MessageBoxResult.
    /// </summary>
    public class C1MessageBox : Window
    {
        private MessageBoxResult _result;

        private C1MessageBox(Window owner, string message, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            Title = caption;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            if (owner != null && owner.IsLoaded)
            {
                Owner = owner;
            }

            // Closing the window without a button gives Cancel where there is one, else No or OK,
            // as MessageBox does.
            _result = button == MessageBoxButton.OK ? MessageBoxResult.OK
                    : button == MessageBoxButton.YesNo ? MessageBoxResult.No : MessageBoxResult.Cancel;

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            switch (button)
            {
                case MessageBoxButton.OK:
                    AddButton(buttons, "OK", MessageBoxResult.OK, defaultResult);
                    break;
                case MessageBoxButton.OKCancel:
                    AddButton(buttons, "OK", MessageBoxResult.OK, defaultResult);
                    AddButton(buttons, "Cancel", MessageBoxResult.Cancel, defaultResult);
                    break;
                case MessageBoxButton.YesNo:
                    AddButton(buttons, "Yes", MessageBoxResult.Yes, defaultResult);
                    AddButton(buttons, "No", MessageBoxResult.No, defaultResult);
                    break;
                case MessageBoxButton.YesNoCancel:
                    AddButton(buttons, "Yes", MessageBoxResult.Yes, defaultResult);
                    AddButton(buttons, "No", MessageBoxResult.No, defaultResult);
                    AddButton(buttons, "Cancel", MessageBoxResult.Cancel, defaultResult);
                    break;
            }

            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 480, Margin = new Thickness(0, 0, 0, 12) });
            panel.Children.Add(buttons);
            Content = panel;
        }

        private void AddButton(Panel panel, string text, MessageBoxResult result, MessageBoxResult defaultResult)
        {
            var button = new Button { Content = text, MinWidth = 75, Margin = new Thickness(6, 0, 0, 0), IsDefault = result == defaultResult };
            button.Click += (sender, e) =>
            {
                _result = result;
                Close();
            };
            panel.Children.Add(button);
        }

        public static MessageBoxResult Show(string message)
        {
            return Show(null, message, string.Empty, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(string message, string caption)
        {
            return Show(null, message, caption, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button)
        {
            return Show(null, message, caption, button, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return Show(null, message, caption, button, image, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            return Show(null, message, caption, button, image, defaultResult);
        }

        /// <summary>
        /// Shows the message with a check box, "Show this message again", that starts as showAgain
        /// and gives its state back in it.
        /// </summary>
        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image, ref bool showAgain)
        {
            var box = new C1MessageBox(Application.Current != null ? Application.Current.MainWindow : null, message, caption, button, image, MessageBoxResult.None);
            var check = new CheckBox { Content = "Show this message again", IsChecked = showAgain, Margin = new Thickness(0, 0, 0, 12) };
            ((StackPanel)box.Content).Children.Insert(1, check);
            box.ShowDialog();
            showAgain = check.IsChecked == true;
            return box._result;
        }

        public static MessageBoxResult Show(Window owner, string message)
        {
            return Show(owner, message, string.Empty, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(Window owner, string message, string caption)
        {
            return Show(owner, message, caption, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(Window owner, string message, string caption, MessageBoxButton button)
        {
            return Show(owner, message, caption, button, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(Window owner, string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return Show(owner, message, caption, button, image, MessageBoxResult.None);
        }

        public static MessageBoxResult Show(Window owner, string message, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            if (owner == null && Application.Current != null)
            {
                owner = Application.Current.MainWindow;
            }

            var box = new C1MessageBox(owner, message, caption, button, image, defaultResult);
            box.ShowDialog();
            return box._result;
        }
    }
}
