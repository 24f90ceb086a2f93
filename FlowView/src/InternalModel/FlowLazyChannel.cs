/*
 * Models one channel node (an input or output) on the flow canvas, with its connector points, its
 * reference tags and its gating-group membership. The constructors set the routable type, bounds
 * and IDs, and then derive the visual flags and connector points from the bounds. Input channels
 * hold at most one mic reference tag, while output channels keep sorted standard and custom tag
 * collections. Selection, renaming, moving and disposal all pass through to these tags. A view
 * model and visual are created on first CreateVisual, and property changes reach the UI through
 * RefreshUI notifications and the GatingGroupAssignmentChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static Common.Utahsystem;
using FlowView.ChannelView;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.Manager;
using FlowView.Manager.FVConfig;
using FlowView.Manager.FVObjectSize;
using RmrProtocol_V10;

namespace FlowView.InternalModel
{
    public class FlowLazyChannel : FlowLazyNode, IFLowLockable
    {
        #region Event
        /// <summary>
        /// Receives the new membership value. It is raised only when AssignedGatingGroup actually
        /// changes.
        /// </summary>
        public delegate void GatingGroupAssignmentChangedHandler(bool assigned);
        public event GatingGroupAssignmentChangedHandler GatingGroupAssignmentChanged;
        #endregion
        /// <summary>
        /// Starts as an empty list, so readers never see null unless the setter is given null.
        /// </summary>
        internal List<FlowRouteReference> ReferenceRoutes { get; set; } = new List<FlowRouteReference>();
        #region Instance variable
        /// <summary>
        /// Lock object for CreateVisual, so concurrent callers cannot build two view models for the
        /// same channel.
        /// </summary>
        private readonly object _syncObject = new Object();
        private EModelResourceType  _modelResourceType = EModelResourceType.None;
        protected double _channelHeight = 0.0;
        private uint _physicalComponentId = 0;
        private uint _devResPoolID = 0;
        private uint _plinkDeviceID = 0;
        private bool _lineInput = false;
        private uint _deviceID = 0;
        private bool _isLocking = false;
        /// <summary>
        /// Start point of BMA360-to-SR association lines. It sits 7 units left of and 2 units below
        /// the left connector, as computed in UpdateConnectorPoint.
        /// </summary>
        protected Point _associationConnectorBase = default;
        protected Point _leftConnectorBase = default;
        protected Point _rightConnectorBase = default;
        /// <summary>
        /// Dispose and DisposeAllTags set this to null, so no member may touch it after disposal.
        /// </summary>
        protected FlowObservableCollection<FlowLazyTag> _standardRefs = new FlowObservableCollection<FlowLazyTag>(); /*nullable*/
        protected FlowObservableCollection<FlowLazyTag> _customRefs = new FlowObservableCollection<FlowLazyTag>(); /* nullable */
        private bool _hasPencilEditButton = true;
        private bool _assignedGatingGroup = false;
        private string _assignedGatingGroupName = string.Empty;
        /// <summary>
        /// Used only by channel types that support mic reference tags. It stays null until a tag is
        /// assigned.
        /// </summary>
        protected FlowLazyTag _micRef; /*nullable*/
        #endregion
        #region Constructor
        /// <summary>
        /// All public constructors chain here. The base receives everything except the bounds, so
        /// _objectBound is set here and connector points are computed only after that.
        /// </summary>
        private FlowLazyChannel(uint id
            , string name
            , FlowTypes flowType
            , ERoutableType routableType
            , uint subroomID
            , ObjectBound objectBound
            , string hardwareAddress
            , uint deviceID
            , bool lineInput) : base(id,
                name,
                flowType,
                routableType,
                subroomID,
                hardwareAddress,
                deviceID)
        {
            // Depends only on RoutableType, which the base constructor has already set, so it can
            // run before the bounds are assigned.
            UpdateVisualDesign();
            _objectBound = objectBound;
            // Must follow the _objectBound assignment, because every connector point is derived
            // from those bounds.
            UpdateConnectorPoint();
            _deviceID = deviceID;
            // Goes through the setter, so UI notifications fire. MicRef is still null here and no
            // view model exists, so the tag-visibility and redesign steps do nothing.
            LineInput = lineInput;
        }

        /// <summary>
        /// For resource-pool channels. It records the pool ID and model resource type after the
        /// shared setup.
        /// </summary>
        public FlowLazyChannel(uint id
            , string name
            , FlowTypes flowType
            , ObjectBound objectBound
            , ERoutableType routableType
            , uint subroomID
            , uint desResPoolID
            , EModelResourceType modelResourceType
            , string hardwareAddress
            , uint deviceID
            , bool lineInput) : this(
                id
                , name
                , flowType
                , routableType
                , subroomID
                , objectBound
                , hardwareAddress
                , deviceID
                , lineInput)
        {
            _modelResourceType = modelResourceType;
            _devResPoolID = desResPoolID;
        }

        /// <summary>
        /// For physical-component channels. A call with exactly these ten arguments binds here
        /// rather than to the next overload, because C# prefers the candidate that fills no
        /// optional parameter.
        /// </summary>
        public FlowLazyChannel(uint id
            , string name
            , FlowTypes flowType
            , ObjectBound objectBound
            , ERoutableType routableType
            , uint subroomID
            , uint physicalCompID
            , string hardwareAddress
            , uint deviceID
            , bool lineInput) : this(id
                , name
                , flowType
                , routableType
                , subroomID
                , objectBound
                , hardwareAddress
                , deviceID
                , lineInput)
        {
            _physicalComponentId = physicalCompID;
        }

        /// <summary>
        /// Adds the P-Link device ID, which IsAssociated compares to pair SR500 receivers with a
        /// BMA360 channel. It defaults to 0.
        /// </summary>
        public FlowLazyChannel(uint id
            , string name
            , FlowTypes flowType
            , ObjectBound objectBound
            , ERoutableType routableType
            , uint subroomID
            , uint physicalCompID
            , string hardwareAddress
            , uint deviceID
            , bool lineInput
            , uint pLinkID = 0) : this(id
                , name
                , flowType
                , objectBound
                , routableType
                , subroomID
                , physicalCompID
                , hardwareAddress
                , deviceID
                , lineInput)
        {
            _plinkDeviceID = pLinkID;
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true. The base is always disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Tag teardown is tied to the view model. A channel whose visual was never created
                // keeps its tag references here.
                if (_viewModel != null)
                {
                    (_viewModel as IFlowTagEvent)?.UnregisterChildEvents();

                    (_viewModel as IDisposable)?.Dispose();
                    // Child events are unregistered before the view model is disposed and
                    // released, so that no tag callbacks reach a view model that has already been
                    // torn down.
                    _viewModel = null;
                    DisposeAllTags();
                    _micRef = null;
                    _standardRefs = null;
                    _customRefs = null;
                }
                // Runs whether or not a view model existed.
                DisposeVisual();
                DisposeThumbnail();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        public uint DevResPoolID
        {
            get
            {
                return _devResPoolID;
            }
        }
        public uint PhysicalComponentId
        {
            get
            {
                return _physicalComponentId;
            }
        }
        public uint PLinkDesID => _plinkDeviceID;

        /// <summary>
        /// A BMA 360 microphone: the association lines to the SR 500 receivers on its P-Link
        /// device start from it.
        /// </summary>
        public bool IsProChannel() => RoutableType == ERoutableType.BMA360;

        /// <summary>
        /// True for an SR 500 receiver on the same P-Link device as the BMA 360 channel.
        /// </summary>
        public bool IsAssociated(FlowLazyChannel proChannel)
        {
            return RoutableType == ERoutableType.SR500 && proChannel != null && proChannel.PLinkDesID == PLinkDesID;
        }
        /// <summary>
        /// Read from the current body bound on every access, so it follows any bound change with no
        /// separate update.
        /// </summary>
        public double ChannelHeight
        {
            get
            {
                return _objectBound.BodyBound.Height;
            }
        }
        public EModelResourceType ModelResourceType
        {
            get
            {
                return _modelResourceType;
            }
        }
        /// <summary>
        /// Setting a tag positions its connector before creating its visual. It then copies this
        /// channel's violation state and applies line-input visibility. The UI is notified even
        /// when the value is null.
        /// </summary>
        public FlowLazyTag MicRef
        {
            get
            {
                return _micRef;
            }
            set
            {
                _micRef = value;
                if (_micRef != null)
                {
                    UpdateMicRefConnector();
                    _micRef.CreateVisual();
                    _micRef.IsThisViolationNode = IsThisViolationNode;
                    UpdateVisibleRefTagDependOnLineInput();
                }
                RefreshUI(nameof(MicRef));
            }
        }

        /// <summary>
        /// Disposes the visuals of every tag, then drops both collections.
        /// </summary>
        private void DisposeAllTags()
        {
            _micRef?.DisposeVisual();
            foreach (var tag in _standardRefs)
            {
                tag?.DisposeVisual();
            }
            _standardRefs = null;
            foreach (var tag in _customRefs)
            {
                tag?.DisposeVisual();
            }
            _customRefs = null;
        }
        public FlowObservableCollection<FlowLazyTag> StandardRefs
        {
            get
            {
                return _standardRefs;
            }
            set
            {
                _standardRefs = value;
                RefreshUI(nameof(StandardRefs));
            }
        }
        public FlowObservableCollection<FlowLazyTag> CustomRefs
        {
            get
            {
                return _customRefs;
            }
            set
            {
                _customRefs = value;
                RefreshUI(nameof(CustomRefs));
            }
        }

        /// <summary>
        /// Plain flag with no change notification. It feeds IsEditingReferenceEnabled, which is
        /// only re-read when IsLocking changes.
        /// </summary>
        public bool HasPencilEditButton
        {
            get
            {
                return _hasPencilEditButton;
            }
            set
            {
                _hasPencilEditButton = value;
            }
        }

        /// <summary>
        /// The names passed to RefreshUI are literal strings or nameof, so a bound property renamed
        /// elsewhere is not checked by the compiler for the literal one.
        /// </summary>
        public bool IsLocking
        {
            get
            {
                return _isLocking;
            }
            set
            {
                _isLocking = value;
                RefreshUI("CanShowRemoveFromGatingGroupMenu");
                RefreshUI(nameof(IsEditingReferenceEnabled));
            }
        }

        /// <summary>
        /// Evaluated on every read from the lock state, the membership and the global edit mode.
        /// Menus are hidden in Runtime mode even for assigned channels.
        /// </summary>
        public bool CanShowGatingGroupItemContextMenu
        {
            get
            {
                return !IsLocking && AssignedGatingGroup && (FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime);
            }
        }

        /// <summary>
        /// Reference editing is blocked while locked, at run time or in macro recording, or when the pencil
        /// button is hidden.
        /// </summary>
        public bool IsEditingReferenceEnabled
        {
            get
            {
                return !IsLocking && FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime && FlowConfigManager.Instance.ActiveEditMode != EEditMode.MacroRecord && HasPencilEditButton;
            }
        }

        /// <summary>
        /// Hides the base property with new. Assigning through a FlowLazyNode reference sets the
        /// base value without this RefreshUI.
        /// </summary>
        public new bool IsThisViolationNode
        {
            get
            {
                return base.IsThisViolationNode;
            }
            set
            {
                base.IsThisViolationNode = value;
                RefreshUI(nameof(IsThisViolationNode));
            }
        }

        /// <summary>
        /// Exposes the inherited _rootFlowID field with no change notification.
        /// </summary>
        public string RootFlowID
        {
            get
            {
                return _rootFlowID;
            }
            set
            {
                _rootFlowID = value;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Mic-capable types select only the mic tag. Otherwise, output-capable types select every
        /// assigned standard and custom tag, and unassigned tags stay unselected. Because of the
        /// else-if, a type that supports both kinds only handles its mic tag. The channel itself is
        /// always marked selected last.
        /// </summary>
        public override void Select()
        {
            if (FVExtension.IsMicReferenceTagSupported(RoutableType))
            {
                MicRef?.Select();
            }
            else if (FVExtension.IsOutputReferenceTagSupported(RoutableType))
            {
                foreach (var item in _standardRefs)
                {
                    if (item.IsAssigned) item.Select();
                }
                foreach (var item in _customRefs)
                {
                    if (item.IsAssigned) item.Select();
                }
            }
            IsSelected = true;
        }

        /// <summary>
        /// Mirrors Select branch for branch, so a tag selected by Select is deselected here. The
        /// channel is cleared last.
        /// </summary>
        public override void Deselect()
        {
            if (FVExtension.IsMicReferenceTagSupported(RoutableType))
            {
                MicRef?.Deselect();
            }
            else if (FVExtension.IsOutputReferenceTagSupported(RoutableType))
            {
                foreach (var item in _standardRefs)
                {
                    if (item.IsAssigned) item.Deselect();
                }
                foreach (var item in _customRefs)
                {
                    if (item.IsAssigned) item.Deselect();
                }
            }
            IsSelected = false;
        }
        /// <summary>
        /// Example: with Bound Left 100, Right 300, Top 50, left connector width 10, right
        /// connector width 12 and body height 40, the right point is (294, 70), the left is (105,
        /// 70) and the association point is (98, 72). The mic tag connector is recomputed too.
        /// </summary>
        public override void UpdateConnectorPoint()
        {
            _rightConnectorBase = new Point(_objectBound.Bound.Right - _objectBound.RightConnectorBound.Width / 2, _objectBound.Bound.Top + ChannelHeight / 2);
            _leftConnectorBase = new Point(_objectBound.Bound.Left + _objectBound.LeftConnectorBound.Width / 2, _objectBound.Bound.Top + ChannelHeight / 2);
            _associationConnectorBase = new Point(_objectBound.Bound.Left + _objectBound.LeftConnectorBound.Width / 2 - 7, _objectBound.Bound.Top + ChannelHeight / 2 + 2);
            UpdateMicRefConnector();
        }
        /// <summary>
        /// Creates the view model and visual only once. Later calls return the cached visual, and
        /// child events are registered only on the call that builds it.
        /// </summary>
        public override UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    _viewModel = new FlowChannelVM(this);
                    _visual = _viewModel.CreateVisual();
                    (_viewModel as IFlowTagEvent)?.RegisterChildEvents();
                }
                return _visual;
            }
        }
        public bool AssignedGatingGroup
        {
            get
            {
                return _assignedGatingGroup;
            }
            // Assigning the current value does nothing. A real change notifies three UI names and
            // then raises GatingGroupAssignmentChanged with the new value.
            set
            {
                if (_assignedGatingGroup != value)
                {
                    _assignedGatingGroup = value;
                    RefreshUI(nameof(AssignedGatingGroup));
                    RefreshUI("AssignmentState");
                    RefreshUI("CanShowRemoveFromGatingGroupMenu");
                    GatingGroupAssignmentChanged?.Invoke(value);
                }
            }
        }

        public string AssignedGatingGroupName
        {
            get
            {
                return _assignedGatingGroupName;
            }
            // Uses ordinal string comparison. Equal names raise no notification.
            set
            {
                if (_assignedGatingGroupName != value)
                {
                    _assignedGatingGroupName = value;
                    RefreshUI(nameof(AssignedGatingGroupName));
                }
            }
        }

        public bool LineInput
        {
            get
            {
                return _lineInput;
            }
            // Always notifies, even when the value is unchanged. It refreshes the flags whose
            // display depends on line input and hides or shows the mic tag. If a view model
            // exists, it also asks it to redesign its visual.
            set
            {
                _lineInput = value;
                RefreshUI(nameof(LineInput));
                RefreshUI(nameof(HasLeftContent));
                RefreshUI(nameof(SupportGatingGroup));
                RefreshUI(nameof(SupportMicReference));
                UpdateVisibleRefTagDependOnLineInput();
                if (_viewModel is FlowChannelVM channelVM)
                {
                    channelVM.UpdateVisualDesign();
                }
            }
        }

        //Inside gating group icon
        public bool IsMouseInGatingGroupIcon
        {
            // Returns false until a visual exists, or when the visual is not an FVChannel.
            get
            {
                var channel = _visual as FVChannel;
                return channel?.IsMouseInGatingGroupIcon ?? false;
            }
        }
        public bool IsMouseInReferenceBlock
        {
            get
            {
                var channel = _visual as FVChannel;

                return channel?.IsMouseInReferenceBlock ?? false;
            }
        }
        public bool IsOnHuddleMode { get; set; }
        /// <summary>
        /// A mic tag is visible exactly when the channel is not a line input. Types without mic
        /// support, and channels with no mic tag, are left alone.
        /// </summary>
        public void UpdateVisibleRefTagDependOnLineInput()
        {
            if (FVExtension.IsMicReferenceTagSupported(RoutableType) && MicRef != null)
            {
                if (_lineInput)
                {
                    MicRef.IsVisible = false;
                }
                else
                {
                    MicRef.IsVisible = true;
                }
            }
        }
        /// <summary>
        /// In/out channels answer only Left or Right, and any other position yields the (-0.5,
        /// -0.5) point also used by the parameterless overload when a type has no connector. For
        /// other channels, InputTag reads the mic tag's connector, so a mic tag must be set first.
        /// BMA360SRAssociation returns the association point, and every other position falls back
        /// to GetConnector().
        /// </summary>
        public override Point GetConnector(ConnectorPosition position)
        {
            Point result;
            if (FVExtension.IsInOutChannel(this))
            {
                switch (position)
                {
                    case ConnectorPosition.Left:
                        result = _leftConnectorBase;
                        break;
                    case ConnectorPosition.Right:
                        result = _rightConnectorBase;
                        break;
                    default:
                        result = new Point(-0.5, -0.5); ;
                        break;
                }
            }
            else if (position == ConnectorPosition.InputTag)
            {
                result = MicRef.GetConnector();
            }
            else if (position == ConnectorPosition.BMA360SRAssociation)
            {
                result = _associationConnectorBase;
            }
            else
            {
                result = GetConnector();
            }
            return result;
        }

        /// <summary>
        /// Input channels connect on their right edge and output channels on their left. Channels
        /// that are neither get (-0.5, -0.5).
        /// </summary>
        public override Point GetConnector()
        {
            Point result;
            if (FVExtension.IsInputChannel(this))
            {
                result = _rightConnectorBase;
            }
            else if (FVExtension.IsOutputChannel(this))
            {
                result = _leftConnectorBase;
            }
            else
            {
                result = new Point(-0.5, -0.5);
            }
            return result;
        }
        /// <summary>
        /// The mic tag's connector is derived from LeftContentBound, so it is recomputed after the
        /// base moves the node.
        /// </summary>
        public override void Move(Vector shiftVector)
        {
            base.Move(shiftVector);
            UpdateMicRefConnector();
        }

        public override void Move(object senderPoint)
        {
            base.Move(senderPoint);
            UpdateMicRefConnector();
        }
        /// <summary>
        /// Each flag is looked up from RoutableType alone, so calling this again gives the same
        /// result unless the type changes.
        /// </summary>
        public override void UpdateVisualDesign()
        {
            HasInputConnector = RoutableType.IsSupported(VisualComponentType.InputConnector);
            HasLeftContent = RoutableType.IsSupported(VisualComponentType.LeftContent);
            SupportGatingGroup = RoutableType.IsSupported(VisualComponentType.GatingGroup);
            SupportMicReference = RoutableType.IsSupported(VisualComponentType.MicReferenceTag);
            HasRightContent = RoutableType.IsSupported(VisualComponentType.RightContent);
            HasOutputConnector = RoutableType.IsSupported(VisualComponentType.OutputConnector);
        }
        /// <summary>
        /// Renames only when the stored name equals oldName under ordinal comparison.
        /// </summary>
        internal void GatingGroupNameChanged(FlowLazyNode gatingGroup, string oldName, string newName)
        {
            if (AssignedGatingGroupName == oldName)
            {
                AssignedGatingGroupName = newName;
            }
        }
        /// <summary>
        /// Centres a 35-unit-wide tag in the left content area. Example: with X 20 and width 95, x
        /// is 20 + 60/2 = 50. The y value uses the body height, not the content height: with
        /// content Y 60 and body height 40, y is 80. A missing tag is skipped.
        /// </summary>
        private void UpdateMicRefConnector()
        {
            double xConnector = _objectBound.LeftContentBound.X + (_objectBound.LeftContentBound.Width - 35) / 2;

            _micRef?.UpdateConnector(new Point(xConnector, _objectBound.LeftContentBound.Y + _objectBound.BodyBound.Height / 2));
        }

        /// <summary>
        /// Moves membership and tags to newOwner, which must not be null. Gating-group data is
        /// copied only when newOwner supports gating groups. Output tags are reassigned one by one,
        /// and then this channel's collections are cleared.
        /// </summary>
        public void DetachAndAssignMemberShipToNewOwner(FlowLazyChannel newOwner)
        {
            if (newOwner.SupportGatingGroup)
            {
                newOwner.AssignedGatingGroup = AssignedGatingGroup;
                newOwner.AssignedGatingGroupName = AssignedGatingGroupName;
            }

            if (FVExtension.IsOutputReferenceTagSupported(RoutableType))
            {
                foreach (var tag in StandardRefs)
                {
                    tag.AssignToNewOwner(newOwner);
                }

                StandardRefs.Clear();

                foreach (var tag in CustomRefs)
                {
                    tag.AssignToNewOwner(newOwner);
                }
                CustomRefs.Clear();
            }
            else if (FVExtension.IsMicReferenceTagSupported(RoutableType))
            {
                MicRef?.AssignToNewOwner(newOwner);
                // Goes through newOwner's MicRef setter, so the tag's connector, visual, violation
                // flag and visibility are set up for the new owner.
                newOwner.MicRef = MicRef;
                // Clears the field directly rather than through the setter, so this channel raises
                // no MicRef notification.
                _micRef = null;
            }
        }

        /// <summary>
        /// Copies only gating-group data, not tags. Both channels are marked non-unique, and the
        /// copy is flagged as a violation node without a duplicate version.
        /// </summary>
        public void CloneAssignMemberShipToNewOwner(FlowLazyChannel newOwner)
        {
            if (newOwner.SupportGatingGroup)
            {
                newOwner.AssignedGatingGroup = AssignedGatingGroup;
                newOwner.AssignedGatingGroupName = AssignedGatingGroupName;
            }

            newOwner.IsThisNodeHaveDuplicateVersion = false;
            newOwner.IsThisViolationNode = true;
            newOwner.IsUniqueNode = false;
            IsUniqueNode = false;
        }

        /// <summary>
        /// List.TrueForAll stops at the first false. Tags after a rejected one are never added,
        /// while earlier ones stay added. An empty list returns true.
        /// </summary>
        public bool AddReferenceConnectors(List<FlowLazyTag> newTags)
        {
            return newTags.TrueForAll(tag => AddReferenceConnector(tag));
        }

        /// <summary>
        /// Output channels route by reference type. Input channels always accept the tag and
        /// replace any existing mic tag, without disposing it. Any other flow type rejects the tag.
        /// </summary>
        public bool AddReferenceConnector(FlowLazyTag newTag)
        {
            if (FlowType == FlowTypes.Output)
            {
                switch (newTag.RefType)
                {
                    case EOutputRefType.eSTANDARD_REFERENCE:
                        {
                            return AddStandardReference(newTag);
                        }
                    case EOutputRefType.Custom:
                        {
                            return AddCustomReference(newTag);
                        }
                    default:
                        {
                            Console.WriteLine("Invalid AddReference " + newTag.RefType.ToString());
                            return false;
                        }
                }
            }
            else if (FlowType == FlowTypes.Input)
            {
                MicRef = newTag;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Contains uses the tag's equality, so the same tag cannot be added twice, and a duplicate
        /// returns false without notifying. The visual is created on first add, and the collection
        /// is re-sorted by name before the UI refresh.
        /// </summary>
        private bool AddStandardReference(FlowLazyTag tag)
        {
            if (!_standardRefs.Contains(tag))
            {
                if (tag.Visual == null)
                {
                    tag.CreateVisual();
                }
                _standardRefs.Add(tag);
                SortReferenceCollection(_standardRefs);
            }
            else
            {
                return false;
            }
            RefreshUI(nameof(StandardRefs));
            return true;
        }

        /// <summary>
        /// Same rules as AddStandardReference, applied to the custom collection.
        /// </summary>
        private bool AddCustomReference(FlowLazyTag tag)
        {
            if (!_customRefs.Contains(tag))
            {
                if (tag.Visual == null)
                {
                    tag.CreateVisual();
                }
                _customRefs.Add(tag);
                SortReferenceCollection(_customRefs);
            }
            else
            {
                return false;
            }
            RefreshUI(nameof(CustomRefs));
            return true;
        }

        /// <summary>
        /// Exchange sort in place, using O(n²) comparisons. For each position it compares the name
        /// held there when the pass starts with every later tag, and swaps when CompareTo returns
        /// 1. string.CompareTo uses the current culture. Lists of zero or one tag are left as they
        /// are.
        /// </summary>
        private void SortReferenceCollection(FlowObservableCollection<FlowLazyTag> references)
        {
            int count = references.Count();
            for (int i = 0; i < count - 1; i++)
            {
                string currName = references[i].TagName;
                for (int j = i + 1; j < count; j++)
                {
                    int result = currName.CompareTo(references[j].TagName);
                    if (result == 1)
                    {
                        FlowLazyTag temp = references[j];
                        references[j] = references[i];
                        references[i] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches by reference type. Unknown types are logged and rejected. Mic tags of input
        /// channels are not handled here.
        /// </summary>
        public bool DeleteOutputReferenceConnector(FlowLazyTag tag)
        {
            switch (tag.RefType)
            {
                case EOutputRefType.eSTANDARD_REFERENCE:
                    {
                        return DeleteStandardReference(tag);
                    }
                case EOutputRefType.Custom:
                    {
                        return DeleteCustomReference(tag);
                    }
                default:
                    {
                        Console.WriteLine("Invalid DeletedReference " + tag.RefType.ToString());
                        return false;
                    }
            }
        }

        /// <summary>
        /// Returns false when the tag is absent. Removal neither disposes the tag's visual nor
        /// calls RefreshUI here.
        /// </summary>
        private bool DeleteCustomReference(FlowLazyTag tag)
        {
            if (_customRefs.Contains(tag))
            {
                _customRefs.Remove(tag);
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool DeleteStandardReference(FlowLazyTag tag)
        {
            if (_standardRefs.Contains(tag))
            {
                _standardRefs.Remove(tag);
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The old name is read before base.UpdateName runs, so tags receive the name as it stood
        /// before the call. Unlike Select, both checks are separate ifs, so a type supporting both
        /// tag kinds updates all its tags.
        /// </summary>
        public override void UpdateName(string newName)
        {
            string oldName = OriginalName;
            base.UpdateName(newName);
            if (FVExtension.IsMicReferenceTagSupported(RoutableType))
            {
                MicRef?.TagNameChanged(oldName, newName);
            }
            if (FVExtension.IsOutputReferenceTagSupported(RoutableType))
            {
                foreach (FlowLazyTag tag in StandardRefs)
                {
                    tag.TagNameChanged(oldName, newName);
                }
                foreach (FlowLazyTag tag in CustomRefs)
                {
                    tag.TagNameChanged(oldName, newName);
                }
            }
        }

        /// <summary>
        /// A mic-capable type counts as fully assigned only when its mic tag exists and is
        /// assigned. For output types, empty collections count as fully assigned. Types with
        /// neither kind of tag return true.
        /// </summary>
        public bool IsAllAssignedTag()
        {
            if (FVExtension.IsMicReferenceTagSupported(RoutableType))
            {
                return MicRef?.IsAssigned ?? false;
            }
            else if (FVExtension.IsOutputReferenceTagSupported(RoutableType))
            {
                foreach (var tag in StandardRefs)
                {
                    if (!tag.IsAssigned) return false;
                }
                foreach (var tag in CustomRefs)
                {
                    if (!tag.IsAssigned) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mic-capable types report their mic tag's assignment, and a missing tag gives false.
        /// Output types return true at the first assigned tag, so empty collections give false.
        /// Other types return false.
        /// </summary>
        public bool IsAnyAssignedTag()
        {
            if (FVExtension.IsMicReferenceTagSupported(RoutableType))
            {
                return MicRef?.IsAssigned ?? false;
            }
            else if (FVExtension.IsOutputReferenceTagSupported(RoutableType))
            {
                foreach (var tag in StandardRefs)
                {
                    if (tag.IsAssigned) return true;
                }
                foreach (var tag in CustomRefs)
                {
                    if (tag.IsAssigned) return true;
                }
            }
            return false;
        }
        #endregion
    }
}
