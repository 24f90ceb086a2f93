using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Common;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using FlowView.ViewModel;

namespace FlowView.Dialog.ViewModel
{
    /// <summary>
    /// The view model of <see cref="OptionalDialog"/>: a title, a message and the options, of which
    /// the chosen one is the dialog's result on OK.
    /// </summary>
    public class OptionalDialogVM : SimpleViewModelBase
    {
        private readonly OptionalDialog _view;
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        public OptionalDialogVM(OptionalDialog view, List<OptionalDialogModel> items, string title, string message)
        {
            _view = view;
            Items = items;
            Title = title;
            Message = message;
        }

        public List<OptionalDialogModel> Items { get; }
        public string Title { get; }
        public string Message { get; }
        public OptionalDialogModel Chosen => Items.FirstOrDefault(i => i.IsChecked && i.AvailableToSelect);

        public ICommand OkCommand => _okCommand ?? (_okCommand = new RelayCommand(param =>
        {
            _view.Result = Chosen;
            _view.Close();
        }, param => Chosen != null));

        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(param => _view.Close(), param => true));
    }
}
