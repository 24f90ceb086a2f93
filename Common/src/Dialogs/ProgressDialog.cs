using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Common.Dialogs
{
    /// <summary>
    /// What a progress dialog shows besides its label: a cancel button, an indeterminate bar and a
    /// sub label under the bar.
    /// </summary>
    public class ProgressDialogSettings
    {
        public bool ShowCancelButton { get; set; }

        public bool ShowProgressBarIndeterminate { get; set; }

        public bool ShowSubLabel { get; set; }
    }

    /// <summary>
    /// A modal window over its owner that shows a label and a progress bar while a piece of work
    /// runs on a worker thread, and closes when the work ends (or at Cancel, where shown).
    /// </summary>
    public class ProgressDialog : Window
    {
        private readonly TextBlock _label;
        private readonly ProgressBar _bar;
        private bool _cancelled;

        /// <summary>
        /// The dialog that is shown now, or null when none is.
        /// </summary>
        public static ProgressDialog Current { get; private set; }

        private ProgressDialog(Window owner, string label, ProgressDialogSettings settings)
        {
            Title = label;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            if (owner != null && owner.IsLoaded)
            {
                Owner = owner;
            }

            var panel = new StackPanel { Margin = new Thickness(12), MinWidth = 300 };
            _label = new TextBlock { Text = label, Margin = new Thickness(0, 0, 0, 8) };
            panel.Children.Add(_label);
            _bar = new ProgressBar { Height = 18, IsIndeterminate = settings.ShowProgressBarIndeterminate };
            panel.Children.Add(_bar);
            if (settings.ShowSubLabel)
            {
                panel.Children.Add(new TextBlock { Margin = new Thickness(0, 8, 0, 0) });
            }
            if (settings.ShowCancelButton)
            {
                var cancel = new Button { Content = "Cancel", MinWidth = 75, Margin = new Thickness(0, 8, 0, 0), HorizontalAlignment = HorizontalAlignment.Right, IsCancel = true };
                cancel.Click += (s, e) => { _cancelled = true; Close(); };
                panel.Children.Add(cancel);
            }
            Content = panel;
        }

        /// <summary>
        /// Shows the dialog modally while work runs on a worker thread; returns when the work ends
        /// and the dialog has closed.
        /// </summary>
        public static void Execute(Window owner, string label, Action work, ProgressDialogSettings settings)
        {
            var dialog = new ProgressDialog(owner, label, settings ?? new ProgressDialogSettings());
            dialog.Loaded += (s, e) => Task.Run(work).ContinueWith(t => dialog.Dispatcher.BeginInvoke((Action)(() =>
            {
                if (dialog.IsVisible)
                {
                    dialog.Close();
                }
            })));
            Current = dialog;
            try
            {
                dialog.ShowDialog();
            }
            finally
            {
                if (Current == dialog)
                {
                    Current = null;
                }
            }
        }

        /// <summary>
        /// Shows how far the work is, in percent, and a message (none keeps the label); from any
        /// thread. Throws ProgressDialogCancellationExcpetion once the user has cancelled.
        /// </summary>
        public void Report(int percentCompleted, string message)
        {
            if (_cancelled)
            {
                throw new ProgressDialogCancellationExcpetion();
            }
            Dispatcher.BeginInvoke((Action)(() =>
            {
                _bar.Value = percentCompleted;
                if (!string.IsNullOrEmpty(message))
                {
                    _label.Text = message;
                }
            }));
        }
    }
}
