/*
 * Presents one routable channel to the FVChannel view. The constructor stores the kernel, room,
 * subroom, config and the referenced IWPropertyChannel, then builds the view with this object as
 * its DataContext. Connector, gating and reference flags are worked out from the channel's
 * RoutableType on every read, so they keep no state of their own. ChannelName reads straight
 * through to the channel and renames it through the kernel after a name check. The selection,
 * focus, edit-mode and group flags are stored values that raise PropertyChanged when set;
 * FVGroupVM creates instances with isInGroup set to true for its members.
 */
using RmrProtocol_V10;


using PropertyChannels.Interfaces;
using PropertyChannels.View;

using Model;
using Model.Interfaces;

using Common.Interfaces;

using Model.Utilities;

namespace PropertyChannels.ViewModel
{
    public class FVChannelVM : PropertyBaseVM
    {
        private Kernel _Kernel;
        private PhysicalRoom _PhysicalRoom;
        readonly Subroom _Subroom;
        readonly Config _Config;

        private IWPropertyChannel _WPropertyChannel;

        private bool _IsNameInEditMode;
        private bool _IsSelected;
        private bool _HasFocus;

        private bool _IsInGroup;

        public FVChannelVM(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config,
            IPropertyBase propertyBase, IWPropertyChannel reference, bool isInGroup = false)
            : base(propertyBase, reference)
        {
            this._Kernel = kernel;
            this._PhysicalRoom = physRoom;
            this._Subroom = subroom;
            this._Config = config;

            // The reference has to be set before InitializeConstructor hands this object to the
            // view, because every derived property below dereferences WPropertyChannel and would
            // throw NullReferenceException on a null reference.
            WPropertyChannel = reference;
            IsInGroup = isInGroup;


            InitializeConstructor();
        }


        private void InitializeConstructor()
        {
            // The view is created last and stored in _vChannel. Setting DataContext to this object
            // is what lets the view's bindings read the properties of this class.
            _vChannel = new FVChannel { DataContext = this };
        }

        public IWPropertyChannel WPropertyChannel
        {
            get { return _WPropertyChannel; }
            // The constructor is the only place in this class that assigns the reference, so the
            // channel stays the same for the life of this view model.
            private set
            {
                _WPropertyChannel = value;
            }
        }

        public string ChannelName
        {
            get { return _WPropertyChannel.Name; }
            set
            {
                // The proposed name is checked against every object name the kernel reports, and
                // the rename happens only when that check returns the zero result. Any other
                // result leaves the name unchanged and raises no notification. The rename goes
                // through the kernel with the physical room instead of setting Name directly, and
                // the 'as' cast passes null if the channel does not implement INameableObject.
                if (ModelUtils.ValidateName(_Kernel.GetAllObjectNames(), "", value) == (ModelUtils.EValidateNameResults)0)
                {
                    _Kernel.RenameNameableObject(this._PhysicalRoom,
                                                _WPropertyChannel as INameableObject,
                                                value, false);
                    RaisePropertyChanged("ChannelName");
                }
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

        public ERoutableType ChannelType
        {
            get { return (ERoutableType)WPropertyChannel.RoutableType; }
        }

        /// <summary>
        /// The result is recomputed from RoutableType on every read and is never announced through
        /// PropertyChanged. Values 8, 9 and 35 also appear in HasOutputConnector, so a channel of
        /// one of those types shows both connectors. Value 5 gives an input connector only, value 1
        /// an output connector only, and a value in neither list gives none.
        /// </summary>
        public bool HasInputConnector
        {
            get
            {
                switch ((ERoutableType)WPropertyChannel.RoutableType)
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
                switch ((ERoutableType)WPropertyChannel.RoutableType)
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

        /// <summary>
        /// True for exactly the six RoutableType values that HasGating and HasMicOutputReference
        /// share, since their two lists are identical. For example, value 20 gives true and value 5
        /// gives false.
        /// </summary>
        public bool HasLeftContent
        {
            get
            {
                return HasGating || HasMicOutputReference;
            }
        }

        /// <summary>
        /// Follows HasOutputReference, whose values 5, 14 and 19 are all input-connector types.
        /// Right-hand content therefore only appears on channels that also have an input connector.
        /// </summary>
        public bool HasRightContent
        {
            get { return HasOutputReference; }
        }

        public bool HasGating
        {
            get
            {
                switch ((ERoutableType)WPropertyChannel.RoutableType)
                {
                    case (ERoutableType)1:
                    case (ERoutableType)2:
                    case (ERoutableType)3:
                    case (ERoutableType)20:
                    case (ERoutableType)22:
                    case (ERoutableType)27:
                        return true;
                }
                return false;
            }
        }

        public bool HasMicOutputReference
        {
            get
            {
                switch ((ERoutableType)WPropertyChannel.RoutableType)
                {
                    case (ERoutableType)1:
                    case (ERoutableType)2:
                    case (ERoutableType)3:
                    case (ERoutableType)20:
                    case (ERoutableType)22:
                    case (ERoutableType)27:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only three RoutableType values qualify here, against six for the mic output reference.
        /// </summary>
        public bool HasOutputReference
        {
            get
            {
                switch ((ERoutableType)WPropertyChannel.RoutableType)
                {
                    case (ERoutableType)5:
                    case (ERoutableType)14:
                    case (ERoutableType)19:
                        return true;
                }
                return false;
            }
        }

        public bool AssingedMicReference
        { get { return true; } }

        public string MicReferenceTag { get { return "C-2"; } }

        public bool AssignedGatingGroup { get { return true; } }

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

        /// <summary>
        /// Set from the constructor argument, and FVGroupVM passes true for every member it wraps.
        /// IsIconVisible returns the inverse of this value on each read.
        /// </summary>
        public bool IsInGroup
        {
            get
            {
                return _IsInGroup;
            }
            set
            {
                _IsInGroup = value;
                RaisePropertyChanged("IsInGroup");
            }
        }
        
        public bool IsIconVisible
        {
            get
            {
                return !IsInGroup;
            }
        }

        /// <summary>
        /// Both reference hooks required by the base class are overridden with empty bodies, so
        /// this class does no extra work when the base reports a reference change.
        /// </summary>
        protected override void ReferenceChanging()
        {
        }

        protected override void ReferenceChanged()
        {
        }

    }
}
