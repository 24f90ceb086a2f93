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
    /// each named by the group manager after its original group and the partition (with a number
    /// while the room holds the name); a clone's name the room or another clone holds is marked
    /// duplicated, again as the user types it.
    /// </summary>
    public class MultiplePartitionPickerDialogVM : SimpleViewModelBase
    {
        private readonly MultiplePartitionPickerDialog _view;
        private readonly List<FlowLazyRoutingGroup> _candidateGroups;
        private readonly Kernel _kernel;
        private readonly GroupManager _groupManager;
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        public MultiplePartitionPickerDialogVM(MultiplePartitionPickerDialog view, List<PartitionPickerModel> items, List<FlowLazyRoutingGroup> candidateGroups, Kernel kernel, GroupManager groupManager)
        {
            _view = view;
            Items = items;
            _candidateGroups = candidateGroups;
            _kernel = kernel;
            _groupManager = groupManager;
        }

        public List<PartitionPickerModel> Items { get; }

        public ICommand OkCommand => _okCommand ?? (_okCommand = new RelayCommand(param =>
        {
            // The clones go into the room that holds the candidate groups.
            PhysicalRoom room = _kernel?.GetPhysicalRoomList().FirstOrDefault(r => r.ComponentGroups.Values.Any(c => _candidateGroups.Any(g => g.ID == c.ID)));
            _view.Result = Items.Where(i => i.IsChecked && i.AvailableToSelect).Select(partition => new NamingClonedGroupModel(partition.Name,
                new ObservableCollection<NamedGroupModel>(_candidateGroups.Select(g => new NamedGroupModel(CloneName(room, partition.Name, g), g.ID, partition.Name, g.OriginalName, g.PhysCompName))))).ToList();
            if (room != null)
            {
                List<NamedGroupModel> clones = _view.Result.SelectMany(r => r.CandidateGroupCloned).ToList();
                clones.ForEach(c => c.PropertyChanged += (sender, e) => NamedGroupModel.MarkDuplicatedNames(room, clones));
                NamedGroupModel.MarkDuplicatedNames(room, clones);
            }
            _view.Close();
        }, param => Items.Any(i => i.IsChecked && i.AvailableToSelect)));

        private string CloneName(PhysicalRoom room, string partitionName, FlowLazyRoutingGroup group)
        {
            Subroom partition = room?.GetSubroom(partitionName);
            return partition != null && _groupManager != null ? _groupManager.GenerateNameForCopiedAndClonedGroup(room, partition, group.OriginalName, 0) : partitionName + " " + group.PhysCompName;
        }

        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(param => _view.Close(), param => true));
    }
}
