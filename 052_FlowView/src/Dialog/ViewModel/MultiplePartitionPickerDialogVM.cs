using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Common;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using FlowView.InternalModel;
using FlowView.Manager.Group;
using FlowView.ViewModel;
using Model;

namespace FlowView.Dialog.ViewModel
{
    /// <summary>
    /// The view model of <see cref="MultiplePartitionPickerDialog"/>: the partitions the candidate
    /// routing groups can be cloned into. On OK each checked partition gets the groups' clones,
    /// each named after the partition and its original group.
    /// </summary>
    public class MultiplePartitionPickerDialogVM : SimpleViewModelBase
    {
        private readonly MultiplePartitionPickerDialog _view;
        private readonly List<FlowLazyRoutingGroup> _candidateGroups;
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        public MultiplePartitionPickerDialogVM(MultiplePartitionPickerDialog view, List<PartitionPickerModel> items, List<FlowLazyRoutingGroup> candidateGroups, Kernel kernel, GroupManager groupManager)
        {
            _view = view;
            Items = items;
            _candidateGroups = candidateGroups;
        }

        public List<PartitionPickerModel> Items { get; }

        public ICommand OkCommand => _okCommand ?? (_okCommand = new RelayCommand(param =>
        {
            _view.Result = Items.Where(i => i.IsChecked && i.AvailableToSelect).Select(partition => new NamingClonedGroupModel(partition.Name,
                new ObservableCollection<NamedGroupModel>(_candidateGroups.Select(g => new NamedGroupModel(partition.Name + " " + g.PhysCompName, g.ID, partition.Name, g.OriginalName, g.PhysCompName))))).ToList();
            _view.Close();
        }, param => Items.Any(i => i.IsChecked && i.AvailableToSelect)));

        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(param => _view.Close(), param => true));
    }
}
