/*
 * Builds a list of property channels for one component group, sorted by name and limited to
 * members that the physical room places in the given subroom for the given routable type.
 * RebuildChannels clears and refills the same collection instance, so anything bound to Channels
 * sees the update without needing a new reference. ChannelComparer does the ordering by name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    public class PropertyListGroupVM : ViewModelSupport.ViewModelBase, Interfaces.IPropertyGroup
    {
        private Model.ComponentGroup _Group;
        private Model.PhysicalRoom _PhysicalRoom;
        private Model.Subroom _Subroom;
        private Model.Config _Config;
        private ObservableCollection<IWPropertyChannel> _channels;

        public PropertyListGroupVM(Model.PhysicalRoom physicalRoom, Model.Subroom subroom, Model.Config config, Model.ComponentGroup group, RmrProtocol_V10.ERoutableType routableType)
        {
            _PhysicalRoom = physicalRoom;
            _Subroom = subroom;
            _Config = config;
            _Group = group;
            _channels = new ObservableCollection<IWPropertyChannel>();
            RoutableType = routableType;
            // RoutableType must be assigned before this call, because the subroom filter reads it.
            RebuildChannels();
        }

        public void RebuildChannels()
        {
            _channels.Clear();
            // Channels are collected in a temporary list because ObservableCollection cannot be
            // sorted in place.
            List<IWPropertyChannel> channels = new List<IWPropertyChannel>();
            foreach (uint objID in _Group.MemberIDs)
            {
                if (_PhysicalRoom.IsIRouteableComponentContainedInSubroom(_Subroom.ID, RoutableType, objID) == false)
                    continue;
                IWPropertyChannel propChannel = _Config.GetPropertyObject(_PhysicalRoom.GetIRoutableObject(objID));
                // Members with no property object are skipped.
                if (propChannel != null)
                    channels.Add(propChannel);
            }
            channels.Sort(new ChannelComparer());
            foreach (var prop in channels)
                _channels.Add(prop);
        }

        public ObservableCollection<IWPropertyChannel> Channels
        {
            get { return _channels; }
        }

        public string GroupName
        {
            get { return _Group.Name; }
        }

        public uint GroupID
        {
            get { return _Group.ID; }
        }

        public ERoutableType RoutableType { get; private set; }
    }

    public class ChannelComparer : IComparer<IWPropertyChannel>
    {
        public int Compare(IWPropertyChannel x, IWPropertyChannel y)
        {
            // Uses a culture-sensitive comparison, and a null name sorts before any non-null name.
            return String.Compare(x.Name, y.Name);
        }
    }
}
