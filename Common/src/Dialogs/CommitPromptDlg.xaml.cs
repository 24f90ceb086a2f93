using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Common.Dialogs
{
    /// <summary>
    /// Outcome of one prompt: the button chosen and whether a backup was requested.
    /// </summary>
    public class CommitResult
    {
        public ECommitPromptResult CommitPromptResult { get; set; }

        public bool DoBackup { get; set; }
    }

    /// <summary>
    /// Interaction logic for CommitPromptDlg.xaml
    /// </summary>
    public partial class CommitPromptDlg : Window
    {
        /// <summary>
        /// One field per thread, because a WPF window can only be used from the thread that created
        /// it. It holds the dialog most recently shown on that thread.
        /// </summary>
        [ThreadStatic]
        private static CommitPromptDlg _commitPrompt;

        /// <summary>
        /// Starts as a fresh result, so closing the window without a choice returns default values
        /// instead of null.
        /// </summary>
        public CommitResult Result { get; set; } = new CommitResult();

        public CommitPromptDlg()
        {
            // Render mode is process-wide, so every window in the process draws in software while
            // this dialog exists. Show puts it back to Default after ShowDialog returns. It is set
            // before InitializeComponent so the dialog is built under it.
            RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            InitializeComponent();
        }
        /// <summary>
        /// Bound to ApplicationCommands.Close in XAML; it closes the window without touching
        /// Result.
        /// </summary>
        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        #region ShowMethods

        /// <summary>
        ///     Show dialog, most simple version, mirrors MessageBox.Show({message}).
        /// </summary>
        /// <param name="message"></param>
        public static CommitResult Show(string message)
        {
            bool doBackup = false;
            // Overloads without a ref flag start the backup option unchecked, and the final choice
            // is lost with the local. Message-only and title overloads preselect OK.
            return Show(null, message, string.Empty, CommitPromptButton.OK,
                MessageBoxImage.None, string.Empty, ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, most simple version, mirrors MessageBox.Show({message}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(string message, ref bool doBackup)
        {
            // The caller's flag seeds the backup option and receives the final choice after the
            // dialog closes.
            return Show(null, message, string.Empty, CommitPromptButton.OK,
                MessageBoxImage.None, string.Empty, ECommitPromptResult.OK, ref doBackup);
        }


        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        public static CommitResult Show(string message, string title)
        {
            bool doBackup = false;
            return Show(null, message, title, CommitPromptButton.OK,
                MessageBoxImage.None, string.Empty, ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(string message, string title, ref bool doBackup)
        {
            return Show(null, message, title, CommitPromptButton.OK, MessageBoxImage.None, string.Empty,
                ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        public static CommitResult Show(Window owner, string message)
        {
            bool doBackup = false;
            return Show(owner, message, string.Empty, CommitPromptButton.OK, MessageBoxImage.None,
                string.Empty, ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, ref bool doBackup)
        {
            return Show(owner, message, string.Empty, CommitPromptButton.OK, MessageBoxImage.None, string.Empty, 
                ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        public static CommitResult Show(string message, string title, CommitPromptButton button)
        {
            bool doBackup = false;
            // When the caller picks the buttons, no default result is assumed, so None is passed
            // instead of OK.
            return Show(null, message, title, button, MessageBoxImage.None, string.Empty,
                ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(string message, string title, CommitPromptButton button, ref bool doBackup)
        {
            return Show(null, message, title, button, MessageBoxImage.None, string.Empty, 
                ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        public static CommitResult Show(Window owner, string message, string title)
        {
            bool doBackup = false;
            return Show(owner, message, title, CommitPromptButton.OK, MessageBoxImage.None, string.Empty,
                ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, string title, ref bool doBackup)
        {
            return Show(owner, message, title, CommitPromptButton.OK, MessageBoxImage.None, string.Empty, 
                ECommitPromptResult.OK, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        public static CommitResult Show(string message, string title, CommitPromptButton button, MessageBoxImage image)
        {
            bool doBackup = false;
            return Show(null, message, title, button, image, string.Empty, ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(string message, string title, CommitPromptButton button, MessageBoxImage image, ref bool doBackup)
        {
            return Show(null, message, title, button, image, string.Empty, ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        public static CommitResult Show(Window owner, string message, string title, CommitPromptButton button)
        {
            bool doBackup = false;
            return Show(owner, message, title, button, MessageBoxImage.None, string.Empty,
                ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, string title, CommitPromptButton button, ref bool doBackup)
        {
            return Show(owner, message, title, button, MessageBoxImage.None, string.Empty,
                ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        public static CommitResult Show(string message, string title, CommitPromptButton button,
            MessageBoxImage image, ECommitPromptResult defaultResult)
        {
            bool doBackup = false;
            return Show(null, message, title, button, image, string.Empty, defaultResult, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}).
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(string message, string title, CommitPromptButton button,
            MessageBoxImage image, ECommitPromptResult defaultResult, ref bool doBackup)
        {
            return Show(null, message, title, button, image, string.Empty, defaultResult, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        public static CommitResult Show(Window owner, string message, string title, CommitPromptButton button,
            MessageBoxImage image)
        {
            bool doBackup = false;
            return Show(owner, message, title, button, image, string.Empty, ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}). Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, string title, CommitPromptButton button,
            MessageBoxImage image, ref bool doBackup)
        {
            return Show(owner, message, title, button, image, string.Empty, ECommitPromptResult.None, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}). 
        ///     Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        public static CommitResult Show(Window owner, string message, string title, CommitPromptButton button, 
            MessageBoxImage image, ECommitPromptResult defaultResult)
        {
            bool doBackup = false;
            return Show(owner, message, title, button, image, string.Empty, defaultResult, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}). 
        ///     Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, string title, CommitPromptButton button,
            MessageBoxImage image, ECommitPromptResult defaultResult, ref bool doBackup)
        {
            return Show(owner, message, title, button, image, string.Empty, defaultResult, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}, {details}). 
        ///     Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        /// <param name="details"></param>
        public static CommitResult Show(Window owner, string message, string title, 
            CommitPromptButton button, MessageBoxImage image, ECommitPromptResult defaultResult, string details)
        {
            var doBackup = false;
            // Public overloads take defaultResult before details, but the core method takes them
            // the other way round, so the arguments are swapped here.
            return Show(owner, message, title, button, image, details, defaultResult, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}, {details}). 
        ///     Owner is supplied window.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        /// <param name="details"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, string title,
            CommitPromptButton button, MessageBoxImage image, ECommitPromptResult defaultResult, string details, 
            ref bool doBackup)
        {
            // This call is not recursive: the string and enum positions differ, so overload
            // resolution picks the core method below.
            return Show(owner, message, title, button, image, details, defaultResult, ref doBackup);
        }

        /// <summary>
        ///     Show dialog, mirrors MessageBox.Show({message}, {title}, {button}, {image}, {defaultResult}, {details}). 
        ///     Owner is optional and can be null.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="button"></param>
        /// <param name="image"></param>
        /// <param name="defaultResult"></param>
        /// <param name="details"></param>
        /// <param name="doBackup"></param>
        public static CommitResult Show(Window owner, string message, string title,
            CommitPromptButton button, MessageBoxImage image, string details, ECommitPromptResult defaultResult,
            ref bool doBackup)
        {
            // Without a WPF Application no dialog can be shown. It returns None and leaves
            // doBackup and the render mode unchanged.
            if (Application.Current == null)
            {
                return new CommitResult() { CommitPromptResult = ECommitPromptResult.None };
            }

            _commitPrompt = new CommitPromptDlg {Owner = owner};

            // Falls back to the main window so the dialog stays above it. If MainWindow is also
            // null or belongs to another thread, the dialog has no owner.
            if (_commitPrompt.Owner == null && Application.Current.Dispatcher.CheckAccess())
            {
                _commitPrompt.Owner = Application.Current.MainWindow;
            }

            var vm = new CommitPromptViewModel(_commitPrompt, title, message, details, button, image, defaultResult);
            // Seeds the backup option from the caller's flag before the window is shown.
            vm.DoBackup = doBackup;
            _commitPrompt.DataContext = vm;

            // For OKCancel and YesNo the default moves from the accepting button to Cancel or No.
            // Other button sets keep the defaults the view model chose.
            if (button == CommitPromptButton.OKCancel)
            {
                vm.IsOkDefault = false;
                vm.IsCancelDefault = true;
            }
            else if (button == CommitPromptButton.YesNo)
            {
                vm.IsYesDefault = false;
                vm.IsNoDefault = true;
            }
            // Blocks until the window closes. Its bool? return is ignored because the outcome is
            // read from Result.
            _commitPrompt.ShowDialog();
            // Restores the process-wide render mode that the constructor switched to software.
            RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.Default;
            // The backup choice is copied back only after the dialog has closed.
            doBackup = vm.DoBackup;
            return _commitPrompt.Result;
        }
        #endregion

        #region Utility And Helper Methods

        /// <summary>
        ///     Remove icon from window's sys menu.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Runs once the native window handle exists, the earliest point at which the system
            // menu icon can be changed.
            IconHelper.RemoveIcon(this);
        }
        #endregion
    }
}
