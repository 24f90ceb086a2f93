using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DanteController.Common.View
{
    /// <summary>
    /// Warns before a receiver is subscribed to a locked transmitter. Subscribe sets IsSubscribe;
    /// "Don't show again" writes "true" to the settings file, whose first line the matrix reads
    /// before it opens the warning.
    /// </summary>
    public class WarningWhenSubscribeALockedDevice : Window
    {
        private readonly string _filePath;
        private readonly CheckBox _dontShowAgain;

        public WarningWhenSubscribeALockedDevice(string filePath)
        {
            _filePath = filePath;
            Title = "Locked device";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var subscribe = new Button { Content = "Subscribe", Width = 75, Margin = new Thickness(0, 0, 5, 0), IsDefault = true };
            subscribe.Click += (s, e) => Close(true);
            var cancel = new Button { Content = "Cancel", Width = 75, IsCancel = true };
            cancel.Click += (s, e) => Close(false);
            _dontShowAgain = new CheckBox { Content = "Don't show again", Margin = new Thickness(0, 10, 0, 0) };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };
            buttons.Children.Add(subscribe);
            buttons.Children.Add(cancel);
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new TextBlock { Text = "The transmitting device is locked. Subscribe to it anyway?" });
            panel.Children.Add(_dontShowAgain);
            panel.Children.Add(buttons);
            Content = panel;
        }

        public bool IsSubscribe { get; private set; }

        private void Close(bool subscribe)
        {
            IsSubscribe = subscribe;
            if (_dontShowAgain.IsChecked == true)
            {
                File.WriteAllLines(_filePath, new[] { "true" });
            }
            Close();
        }
    }
}
