using System.Windows;
using System.Windows.Input;

namespace Common.Dialogs
{
    /// <summary>
    /// View model of CommitPromptDlg: the texts, which buttons show and which is the default, the
    /// backup choice, and one command per button that stores the choice in the dialog's Result
    /// and closes it.
    /// </summary>
    public class CommitPromptViewModel : ViewModelSupport.ViewModelBase
    {
        private readonly CommitPromptDlg _dialog;

        public CommitPromptViewModel(CommitPromptDlg dialog, string title, string message, string details,
            CommitPromptButton button, MessageBoxImage image, ECommitPromptResult defaultResult)
        {
            _dialog = dialog;
            Title = title;
            Message = message;
            Details = details;
            Image = image;

            IsOkVisible = button == CommitPromptButton.OK || button == CommitPromptButton.OKCancel;
            IsCancelVisible = button == CommitPromptButton.OKCancel || button == CommitPromptButton.YesNoCancel;
            IsYesVisible = button == CommitPromptButton.YesNo || button == CommitPromptButton.YesNoCancel;
            IsNoVisible = IsYesVisible;

            // The caller's default wins; with None the accepting button is the default.
            IsOkDefault = defaultResult == ECommitPromptResult.OK || (defaultResult == ECommitPromptResult.None && IsOkVisible);
            IsYesDefault = defaultResult == ECommitPromptResult.Yes || (defaultResult == ECommitPromptResult.None && IsYesVisible);
            IsCancelDefault = defaultResult == ECommitPromptResult.Cancel;
            IsNoDefault = defaultResult == ECommitPromptResult.No;

            OkCommand = new RelayCommand(p => Choose(ECommitPromptResult.OK));
            CancelCommand = new RelayCommand(p => Choose(ECommitPromptResult.Cancel));
            YesCommand = new RelayCommand(p => Choose(ECommitPromptResult.Yes));
            NoCommand = new RelayCommand(p => Choose(ECommitPromptResult.No));
        }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string Details { get; private set; }
        public MessageBoxImage Image { get; private set; }
        public bool HasDetails { get { return !string.IsNullOrEmpty(Details); } }

        public bool IsOkVisible { get; private set; }
        public bool IsCancelVisible { get; private set; }
        public bool IsYesVisible { get; private set; }
        public bool IsNoVisible { get; private set; }

        public bool IsOkDefault
        {
            get { return Get(() => IsOkDefault); }
            set { Set(() => IsOkDefault, value); }
        }

        public bool IsCancelDefault
        {
            get { return Get(() => IsCancelDefault); }
            set { Set(() => IsCancelDefault, value); }
        }

        public bool IsYesDefault
        {
            get { return Get(() => IsYesDefault); }
            set { Set(() => IsYesDefault, value); }
        }

        public bool IsNoDefault
        {
            get { return Get(() => IsNoDefault); }
            set { Set(() => IsNoDefault, value); }
        }

        public bool DoBackup
        {
            get { return Get(() => DoBackup); }
            set { Set(() => DoBackup, value); }
        }

        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand YesCommand { get; private set; }
        public ICommand NoCommand { get; private set; }

        private void Choose(ECommitPromptResult result)
        {
            _dialog.Result.CommitPromptResult = result;
            _dialog.Result.DoBackup = DoBackup;
            _dialog.Close();
        }
    }
}
