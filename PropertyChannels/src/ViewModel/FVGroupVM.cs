/*
 * Presents a component group and its member channels to the FVGroup view. On construction it looks
 * up the group by ID in the physical room and keeps only the members that lie in the given
 * subroom. It resolves each kept member to its property channel through the config and wraps it in
 * an FVChannelVM marked as grouped, then creates the view last with this object as its
 * DataContext. Connector flags follow RoutableType but are suppressed while the group is expanded,
 * and the IsExpanded setter announces both so bound connectors refresh. GroupName renames the
 * group itself through the kernel after the same name check the channel view model uses.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using PropertyChannels.View;
using ModelDialogs;
using Model.Interfaces;
using Common;
using Model;

using Common.Interfaces;
using Model.Utilities;

namespace PropertyChannels.ViewModel
{
    public class FVGroupVM : PropertyBaseVM
    {
        #region Private Members

        Kernel _Kernel;
        PhysicalRoom _PhysicalRoom;
        Subroom _SubRoom;
        Config _Config;

        /// <summary>
        /// Used once during construction to fetch _Group. Nothing in this class assigns _Group
        /// again afterwards.
        /// </summary>
        readonly uint _GroupID;
        ComponentGroup _Group;

        ObservableCollection<IWPropertyChannel> _PropertyChannels;

        private ObservableCollection<FVChannelVM> _FVChannelVMs;

        private bool _IsNameInEditMode;
        private bool _IsSelected;
        private bool _HasFocus;
        private bool _IsExpanded;
        
        #endregion

        #region Constructor

        public FVGroupVM(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, uint groupID, IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            this._Kernel = kernel;
            this._PhysicalRoom = physRoom;
            this._SubRoom = subroom;
            this._Config = config;

            this._GroupID = groupID;
                        
            InitializeConstructor();
        }

        private void InitializeConstructor()
        {
            // The group must be fetched first, because the member loop, the subroom filter and
            // GroupName all read from _Group.
            _Group = _PhysicalRoom.GetComponentGroupByID(_GroupID);


            #region __Create PropertyBase Objects and Channels__

            foreach (uint modelID in _Group.MemberIDs)
            {
                // A member ID is skipped when the physical room reports that it is not contained
                // in this subroom for the group's routable type. For example, a group of four
                // members with three in the subroom yields three channels.
                if (_PhysicalRoom.IsIRouteableComponentContainedInSubroom(_SubRoom.ID, _Group.RoutableType, modelID))
                {
                    // Each kept member ID is resolved to its routable object, which the config
                    // then maps to its property channel object.
                    IWPropertyChannel chan = this._Config.GetPropertyObject(_PhysicalRoom.GetIRoutableObject(modelID));
                    PropertyChannels.Add(chan);
                }
            }

            #endregion

            #region __Create FVChannelVM__

            // The view models are built in a second pass over PropertyChannels, so FVChannelVMs
            // matches it one to one and in the same order. Each child gets its own
            // PropertyListChannelVM keyed by the channel ID and routable type, and isInGroup set
            // to true, which makes the child's IsIconVisible false.
            foreach (IWPropertyChannel chan in PropertyChannels)
            {
                PropertyListChannelVM PropertyBase = new PropertyListChannelVM(_PhysicalRoom, this._Config, chan.ID, (ERoutableType)chan.RoutableType);
                FVChannelVMs.Add(new FVChannelVM(_Kernel, _PhysicalRoom, _SubRoom, this._Config, PropertyBase, chan, isInGroup:true));
            }

            #endregion

            // The view is created after both collections are filled, so it first sees the complete
            // member list.
            _vChannel = new FVGroup { DataContext = this };
        }

        #endregion

        #region Public Properties
        

        /// <summary>
        /// The collection is created on first read and never replaced, so it is never null. The
        /// constructor fills it through this getter.
        /// </summary>
        public ObservableCollection<IWPropertyChannel> PropertyChannels
        {
            get
            {
                if (_PropertyChannels == null)
                {
                    _PropertyChannels = new ObservableCollection<IWPropertyChannel>();
                }

                return _PropertyChannels;
            }
        }

        /// <summary>
        /// Created on first read in the same way as PropertyChannels, and filled in step with it by
        /// the constructor.
        /// </summary>
        public ObservableCollection<FVChannelVM> FVChannelVMs
        {
            get
            {
                if (_FVChannelVMs == null)
                {
                    _FVChannelVMs = new ObservableCollection<FVChannelVM>();
                }

                return _FVChannelVMs;
            }
        }

        public string GroupName
        {
            get { return _Group.Name; }
            set
            {
                // This uses the same validation and kernel rename as the channel name. A rejected
                // name leaves the group name unchanged and raises nothing, and the direct cast
                // throws InvalidCastException if the group does not implement INameableObject.
                if (ModelUtils.ValidateName(_Kernel.GetAllObjectNames(), "", value) == (ModelUtils.EValidateNameResults)0)
                {
                    _Kernel.RenameNameableObject(this._PhysicalRoom,
                                                (INameableObject)_Group,
                                                value, false);
                    RaisePropertyChanged("GroupName");
                }
            }
        }

        public bool HasInputConnector
        {
            get
            {
                // An expanded group reports no connector whatever its type. When collapsed it uses
                // the same value list as FVChannelVM.HasInputConnector, so a collapsed group of
                // value 8 shows both connectors and an expanded one shows neither.
                if (IsExpanded)
                {
                    return false;
                }

                switch (RoutableType)
                {
                    case (ERoutableType)5:
                    case (ERoutableType)7:
                    case (ERoutableType)8:
                    case (ERoutableType)9:
                    case (ERoutableType)11:
                    case (ERoutableType)13:
                    case (ERoutableType)14:
                    case (ERoutableType)16:
                    case (ERoutableType)18:
                    case (ERoutableType)19:
                    case (ERoutableType)24:
                    case (ERoutableType)26:
                    case (ERoutableType)28:
                    case (ERoutableType)29:
                    case (ERoutableType)31:
                    case (ERoutableType)34:
                    case (ERoutableType)35:
                        return true;
                }
                return false;
            }
        }

        public bool HasOutputConnector
        {
            get
            {
                // Same rule as HasInputConnector: expanded means false, and the list matches
                // FVChannelVM.HasOutputConnector.
                if (IsExpanded)
                {
                    return false;
                }

                switch (RoutableType)
                {
                    case (ERoutableType)1:
                    case (ERoutableType)2:
                    case (ERoutableType)3:
                    case (ERoutableType)4:
                    case (ERoutableType)6:
                    case (ERoutableType)8:
                    case (ERoutableType)9:
                    case (ERoutableType)10:
                    case (ERoutableType)12:
                    case (ERoutableType)15:
                    case (ERoutableType)17:
                    case (ERoutableType)20:
                    case (ERoutableType)22:
                    case (ERoutableType)23:
                    case (ERoutableType)25:
                    case (ERoutableType)27:
                    case (ERoutableType)30:
                    case (ERoutableType)32:
                    case (ERoutableType)33:
                    case (ERoutableType)35:
                        return true;
                }
                return false;
            }
        }


        public bool IsNameInEditMode
        {
            get { return _IsNameInEditMode; }
            set
            {
                _IsNameInEditMode = value;
                RaisePropertyChanged("IsNameInEditMode");
            }
        }
        
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool HasFocus
        {
            get { return _HasFocus; }
            set
            {
                _HasFocus = value;
                RaisePropertyChanged("HasFocus");
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                _IsExpanded = value;

                RaisePropertyChanged("IsExpanded");
                // The two connector properties depend on IsExpanded but have no setters of their
                // own, so they are announced here. Without these two lines the view would keep
                // showing the connector state from before the change.
                RaisePropertyChanged("HasInputConnector");
                RaisePropertyChanged("HasOutputConnector");
            }
        }

        public string ChannelCountStr
        {
            get
            {
                // Counts the _channels collection, the same one that Channels returns; three items
                // give "(3)". Nothing in this class raises a change notification for this string.
                return String.Format("({0})", _channels.Count);
            }
        }

        public ObservableCollection<IWPropertyChannel> Channels
        {
            get
            {
                return _channels;
            }
        }

        #endregion

        /// <summary>
        /// Both reference hooks are overridden with empty bodies, so a reference change in the base
        /// class triggers no work here.
        /// </summary>
        protected override void ReferenceChanging()
        {
        }

        protected override void ReferenceChanged()
        {
        }
    }
}
