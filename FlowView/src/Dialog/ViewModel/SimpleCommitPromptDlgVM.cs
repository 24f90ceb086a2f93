/*
 * Drives a three-button commit prompt dialog. It exposes the model's title, message and checkbox.
 * Each button command writes a CommitResult holding a closed state and the current checkbox value
 * onto the view, then closes it. Result is assigned before Close, so it is already in place once
 * the window has closed.
 */
using Common;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using System.Windows.Input;
using FlowView.ViewModel;

namespace FlowView.Dialog.ViewModel
{
    public class SimpleCommitPromptDlgVM : SimpleViewModelBase
    {
        private SimpleCommitPromptDlg _view;
        private SimpleCommitPromptModel _simpleCommitPromptModel { get; set; }
        public string Title { get { return _simpleCommitPromptModel.Title; } }
        public string Message { get { return _simpleCommitPromptModel.ComfirmMessage; } }
        /// <summary>
        /// Forwards to the model's IsChecked. It raises its own ShowAgain notification because the
        /// model's notification names IsChecked, and that event is not relayed through this view
        /// model.
        /// </summary>
        public bool ShowAgain
        {
            get { return _simpleCommitPromptModel.IsChecked; }
            set
            {
                _simpleCommitPromptModel.IsChecked = value;
                RaisePropertyChanged("ShowAgain");
            }
        }

        public SimpleCommitPromptDlg View { get { return _view; } }

        #region Commands
        private ICommand _deleteButtonClickedCommand;
        private ICommand _deleteKeepingButtonClickedCommand;
        private ICommand _cancelButtonClickedCommand;

        /// <summary>
        /// Each command is created on first access and cached, so every binding gets the same
        /// instance.
        /// </summary>
        public ICommand DeleteButtonClickedCommand
        {
            get
            {
                return _deleteButtonClickedCommand ?? (_deleteButtonClickedCommand = new RelayCommand(param => ExecuteDeleteButtonClickedCommand(param), param => CanExecuteDeleteButtonClickedCommand(param)));
            }
        }
        public ICommand DeleteKeepingButtonClickedCommand
        {
            get
            {
                return _deleteKeepingButtonClickedCommand ?? (_deleteKeepingButtonClickedCommand = new RelayCommand(param => ExecuteDeleteKeepingButtonClickedCommand(param), param => CanExecuteDeleteKeepingButtonClickedCommand(param)));
            }
        }
        public ICommand CancelButtonClickedCommand
        {
            get
            {
                return _cancelButtonClickedCommand ?? (_cancelButtonClickedCommand = new RelayCommand(param => ExecuteCancelButtonClickedCommand(param), param => CanExecuteCancelButtonClickedCommand(param)));
            }
        }

        #endregion commands

        public SimpleCommitPromptDlgVM(SimpleCommitPromptDlg view, SimpleCommitPromptModel simpleCommitPromptModel)
        {
            _view = view;
            _simpleCommitPromptModel = simpleCommitPromptModel;
        }

        /// <summary>
        /// Records ClosedState.Deleted. If the model is null, nothing is set and the dialog stays
        /// open.
        /// </summary>
        private void ExecuteDeleteButtonClickedCommand(object param)
        {
            if (_simpleCommitPromptModel != null)
            {
                _view.Result = new CommitResult() { state = ClosedState.Deleted, ShowAgain = _simpleCommitPromptModel.IsChecked };                
                _view.Close();
            }
        }
        /// <summary>
        /// Returns true unconditionally, so this button, like the other two, is always enabled.
        /// </summary>
        private bool CanExecuteDeleteButtonClickedCommand(object param)
        {
            return true;
        }

        /// <summary>
        /// Same flow as delete, but records ClosedState.KeeptCrosspoints, so the two delete choices
        /// produce distinct results.
        /// </summary>
        private void ExecuteDeleteKeepingButtonClickedCommand(object param)
        {
            if (_simpleCommitPromptModel != null)
            {                
                _view.Result = new CommitResult() { state = ClosedState.KeeptCrosspoints, ShowAgain = _simpleCommitPromptModel.IsChecked };
                _view.Close();
            }
        }
        private bool CanExecuteDeleteKeepingButtonClickedCommand(object param)
        {
            return true;
        }

        /// <summary>
        /// Records ClosedState.Closed, yet still carries the checkbox value in ShowAgain, just as
        /// the two delete commands do.
        /// </summary>
        private void ExecuteCancelButtonClickedCommand(object param)
        {
            if (_simpleCommitPromptModel != null)
            {
                _view.Result = new CommitResult() { state = ClosedState.Closed, ShowAgain = _simpleCommitPromptModel.IsChecked };
                _view.Close();
            }
        }
        private bool CanExecuteCancelButtonClickedCommand(object param)
        {
            return true;
        }
    }
}
