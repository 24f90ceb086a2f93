/*
 * View model for adding channels to an existing group. Constructing it does all the work: it
 * builds the sorted list of member names, creates the dialog, binds itself as the data context and
 * blocks in a modal ShowDialog. AddOK can therefore be read as soon as the constructor returns.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using BelveZa.Dialog.View;
using BelveZa.ChannelViewModel;
using BelveZa.Manager.Request;

namespace BelveZa.Dialog.ViewModel
{
    public class AddToGroupVM
    {
        #region . Fields .

        private AddToGroupDlg _addToGroupDlg;
        private string _groupname;
        private bool _addOK;
        private ObservableCollection<string> _sourceChannels = new ObservableCollection<string>();

        #endregion

        #region . C'tors .

        public AddToGroupVM(FlowLazyGroupVM group, IEnumerable<FlowLazyChannelVM> addingMember)
        {
            // The list is filled before DataContext is set, so the dialog binds to the finished
            // collection; the SourceChannels setter raises no change notification.
            InitListViewItem(group, addingMember);
            _addToGroupDlg = new AddToGroupDlg();
            _addToGroupDlg.DataContext = this;
            ShowDialog();
        }

        #endregion .  C'tors  .

        #region . Properties .

        public string GroupName { get { return _groupname; } set { _groupname = value; } }
        public bool AddOK { get { return _addOK; } }

        public ObservableCollection<string> SourceChannels
        {
            get { return _sourceChannels; }
            set { _sourceChannels = value; }
        }

        #endregion

        #region . Private Methods .

        private void InitListViewItem(FlowLazyGroupVM group, IEnumerable<FlowLazyChannelVM> addingMember)
        {
            string name = group.Name;
            var channelNames = new List<string>();
            GroupName = name;
            foreach (var member in group.RouteMembers.Values)
            {
                channelNames.Add(member.MemberChannel.Name);
            }
            // For a gating group, the names of channels being added are appended even when they
            // are already listed; other groups skip names already present. Example: members A and
            // B plus adding B and C give A, B, B, C for a gating group and A, B, C otherwise.
            if (group.FlowType == Enumerations.FlowTypes.GatingGroup)
            {
                foreach (var member in addingMember)
                {
                    channelNames.Add(member.Name);
                }
            }
            else
            {
                foreach (var member in addingMember)
                {
                    if (!channelNames.Contains(member.Name))
                        channelNames.Add(member.Name);
                }
            }

            channelNames.Sort();
            SourceChannels = new ObservableCollection<string>(channelNames);
        }

        #endregion

        #region . Public Methods .

        public void ShowDialog()
        {
            if (_addToGroupDlg != null)
            {
                _addToGroupDlg.Owner = Application.Current.MainWindow;
                _addToGroupDlg.ShowDialog();
                // Only the OK click sets DialogResult to true, and that is the only case that sets
                // AddOK.
                if (_addToGroupDlg.DialogResult.Value)
                {
                    _addToGroupDlg.Close();
                    _addOK = true;
                }
            }
        }

        #endregion .  Public Methods  .


    }
}
