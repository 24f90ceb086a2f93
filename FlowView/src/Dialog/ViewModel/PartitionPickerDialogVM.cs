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
    /// The view model of <see cref="PartitionPickerDialog"/>: the partitions, of which the chosen
    /// one's name is the dialog's result on OK.
    /// </summary>
    public class PartitionPickerDialogVM : SimpleViewModelBase
    {
        private readonly PartitionPickerDialog _view;
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        public PartitionPickerDialogVM(PartitionPickerDialog view, List<PartitionPickerModel> items, bool isSelectAtomicPartition)
        {
            _view = view;
            Items = items;
        }

        public List<PartitionPickerModel> Items { get; }

        public PartitionPickerModel Chosen => Items.FirstOrDefault(i => i.IsChecked && i.AvailableToSelect);

        public ICommand OkCommand => _okCommand ?? (_okCommand = new RelayCommand(param =>
        {
            _view.Result = Chosen.Name;
            _view.Close();
        }, param => Chosen != null));

        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(param => _view.Close(), param => true));
    }
}
