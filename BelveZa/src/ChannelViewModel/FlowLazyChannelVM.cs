using RmrProtocol_V10;
using static Common.Utahsystem;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.ObjectModel;
using BelveZa.Resource;
using BelveZa.ViewModel;
using Model;
using RoomRWrappers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static BelveZa.Manager.Template;

namespace BelveZa.ChannelViewModel
{
    public class FlowLazyChannelVM : SimpleViewModelBase, IFlowItemVM, IFlowSelectable, IFlowHighlightable, IFlowItemThumbnail, IFlowAnnotation
    {
        #region Field
        protected FlowManager _flowManager;
        protected uint _id;
        protected uint _annotationId;
        protected Rect _bound;
        protected Rect _contentBound;
        protected FlowTypes _flowType;
        protected RoutableType _routableType;
        protected ModelResourceType _modelResourceType;
        protected uint _physicalComponentId;
        protected int _depth = FlowStyle.DEPTH_CHANNEL_DEFAULT;
        protected int _thumbnailDepth = FlowStyle.DEPTH_CHANNEL_DEFAULT;

        /// <summary>
        /// Null until CreateVisual runs, so every state setter stores its own copy first and
        /// forwards only when this exists.
        /// </summary>
        protected IFlowVisual _viewModel;

        protected UIElement _visual;
        protected UIElement _thumbnail;

        protected List<FlowAbstractRouteVM> _leftRouteCollection = new List<FlowAbstractRouteVM>();

        protected List<FlowAbstractRouteVM> _rightRouteCollection = new List<FlowAbstractRouteVM>();

        protected List<FlowAbstractRouteVM> _referentRouteCollection = new List<FlowAbstractRouteVM>();

        /// <summary>
        /// Guards only the lazy build in CreateVisual; the thumbnail and dispose paths do not take
        /// this lock.
        /// </summary>
        private readonly object _syncObject = new object();

        private bool _isSelected;
        private bool _isHighlighted;
        private bool _hasAnnotation;
        private bool _isAvailable;
        private bool _isOnGUI;
        private bool _isMoving;
        private double _opacityLevel = 1.0;
        protected string _name;
        protected string _tooltipInfo;
        private CLocationID _locationID;
        private bool _defaultRefOut;
        private bool _cusRefOut1;
        private bool _cusRefOut2;
        private bool _cusRefOut3;
        private bool _cusRefOut4;
        private string _cusRefOut1_Tooltip;
        private string _cusRefOut2_Tooltip;
        private string _cusRefOut3_Tooltip;
        private string _cusRefOut4_Tooltip;
        private string _outputRefObj_Tooltip;
        private TagRouteReference _inputReferenceObject = new TagRouteReference();
        private TagRouteReference _outputDefaultReferenceObject = new TagRouteReference();
        private TagRouteReference _outputCustom1ReferenceObject = new TagRouteReference();
        private TagRouteReference _outputCustom2ReferenceObject = new TagRouteReference();
        private TagRouteReference _outputCustom3ReferenceObject = new TagRouteReference();
        private TagRouteReference _outputCustom4ReferenceObject = new TagRouteReference();
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves the location ID unset and never fills the output-reference flags; use the other
        /// overload for boxes that carry output references. An unavailable component is kept out
        /// of the layout and placed at its own position.
        /// </summary>
        public FlowLazyChannelVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId
            , bool isAvailable = true)
        {
            _id = id;
            _annotationId = 0;
            _routableType = routableType;
            _flowManager = flowManager;
            _flowType = flowType;
            _name = name;
            _modelResourceType = modelResourceType;
            _physicalComponentId = physicalComponentId;
            _isAvailable = isAvailable;
            // Assigned through the property so the content bound is worked out from the template
            // as well; needs the flow manager, which is set above.
            Bounds = rect;
        }
        public FlowLazyChannelVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId
            , CLocationID locationID, bool isAvailable)
            : this(rect, name, id, routableType, flowManager, flowType, modelResourceType, physicalComponentId, isAvailable)
        {
            _locationID = locationID;
            // Runs after the location ID is stored because the lookup is keyed on it.
            InitRefOutput();
        }
        /// <summary>
        /// The ghost that stands in the canvas for a channel the filter hides: it takes the
        /// ghosted channel's location and availability.
        /// </summary>
        public FlowLazyChannelVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId
            , FlowLazyChannelVM ghostedChannel)
            : this(rect, name, id, routableType, flowManager, flowType, modelResourceType, physicalComponentId, ghostedChannel.IsAvailable)
        {
            _locationID = ghostedChannel.LocationID;
        }
        #endregion

        /// <summary>
        /// Only the left and right route lists are dropped; the referent list is left in place.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _flowManager = null;
                if (_viewModel != null)
                {
                    (_viewModel as IDisposable).Dispose();
                    _viewModel = null;
                }

                DisposeVisual();
                DisposeThumbnail();

                _leftRouteCollection = null;
                _rightRouteCollection = null;
            }

            base.Dispose(disposing);
        }

        #region property
        public bool IsAvailable
        {
            get { return _isAvailable; }
        }

        public CLocationID LocationID
        {
            get
            {
                return _locationID;
            }
            set
            {
                _locationID = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        public Rect ContentBound
        {
            get
            {
                return _contentBound;
            }
        }

        public FlowTypes FlowType
        {
            get
            {
                return _flowType;
            }
        }

        public uint Id
        {
            get
            {
                return _id;
            }
        }

        public uint AnnotationId
        {
            get { return _annotationId; }
            set
            {
                _annotationId = value;
                RaisePropertyChanged("AnnotationId");
            }
        }

        /// <summary>
        /// The stored value survives before the visual exists and is forwarded to the inner view
        /// model once it does.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                if (_viewModel != null)
                {
                    (_viewModel as IFlowSelectable).IsSelected = value;
                }
            }
        }

        public bool IsHighlighted
        {
            get { return _isHighlighted; }
            set
            {
                _isHighlighted = value;

                if (_viewModel != null)
                {
                    (_viewModel as IFlowHighlightable).IsHighlighted = value;
                }
            }
        }

        public bool HasAnnotation
        {
            get { return _hasAnnotation; }
            set
            {
                _hasAnnotation = value;

                if (_viewModel != null)
                {
                    (_viewModel as IFlowAnnotation).HasAnnotation = value;
                }
            }
        }

        public Rect Bounds
        {
            get
            {
                return _bound;
            }
            // Assigning Bounds recomputes the content rectangle, while X and Y below shift it
            // instead.
            set
            {
                _bound = value;
                GetContentBound();
            }
        }

        public double X
        {
            get
            {
                return _bound.X;
            }
            set
            {
                // Moves the content rectangle by the same delta so its connector offset is kept,
                // e.g. old X 100, content X 112, new X 150 gives content X 162.
                _contentBound.X -= _bound.X - value;
                _bound.X = value;
            }
        }

        public double Y
        {
            get
            {
                return _bound.Y;
            }
            set
            {
                _contentBound.Y -= _bound.Y - value;
                _bound.Y = value;
            }
        }

        public int Depth
        {
            get
            {
                return _depth;
            }
            set
            {
                // The z-index is applied only when the value changes and a visual exists, so a new
                // visual does not get this depth from here.
                if (_depth != value)
                {
                    _depth = value;
                    if (_visual != null)
                    {
                        Panel.SetZIndex(_visual, _depth);
                    }
                }
            }
        }

        public int ThumbnailDepth
        {
            get
            {
                return _thumbnailDepth;
            }
            set
            {
                if (_thumbnailDepth != value)
                {
                    _thumbnailDepth = value;
                    if (_thumbnail != null)
                    {
                        Panel.SetZIndex(_thumbnail, _thumbnailDepth);
                    }
                }
            }
        }

        public UIElement Visual
        {
            get { return _visual; }
        }

        public RoutableType RoutableType
        {
            get
            {
                return _routableType;
            }
            set
            {
                _routableType = value;
            }
        }

        public List<FlowAbstractRouteVM> LeftRouteCollection
        {
            get { return _leftRouteCollection; }
        }

        public List<FlowAbstractRouteVM> RightRouteCollection
        {
            get { return _rightRouteCollection; }
        }

        public UIElement Thumbnail
        {
            get { return _thumbnail; }
        }

        public uint PhysicalComponentId
        {
            get { return _physicalComponentId; }
            set { _physicalComponentId = value; }
        }

        /// <summary>
        /// The device the channel stands on: its device resource's for an in-out box, else its
        /// logical component's, as the room holds them; 0 when the room holds neither.
        /// </summary>
        public uint IDofDevice
        {
            get
            {
                PhysicalRoom room = _flowManager?.PhysRoom;
                if (room == null)
                {
                    return 0;
                }
                if (_flowType == FlowTypes.InOut)
                {
                    return room.GetDeviceResource(_id)?.IDofDevice ?? 0;
                }
                return room.GetLogicalComponent(_id)?.IDofDevice ?? 0;
            }
        }

        public ModelResourceType ModelResourceType
        {
            get { return _modelResourceType; }
            set
            {
                _modelResourceType = value;
            }
        }

        public bool DefaultRefOut
        {
            get { return _defaultRefOut; }
            set
            {
                _defaultRefOut = value;
            }
        }

        public bool CusRefOut1
        {
            get { return _cusRefOut1; }
            set
            {
                _cusRefOut1 = value;
            }
        }

        public bool CusRefOut2
        {
            get { return _cusRefOut2; }
            set
            {
                _cusRefOut2 = value;
            }
        }

        public bool CusRefOut3
        {
            get { return _cusRefOut3; }
            set
            {
                _cusRefOut3 = value;
            }
        }

        public bool CusRefOut4
        {
            get { return _cusRefOut4; }
            set
            {
                _cusRefOut4 = value;
            }
        }

        /// <summary>
        /// The hardware address, looked up in the kernel on the first read.
        /// </summary>
        public string ObjectTooltip
        {
            get
            {
                if (_tooltipInfo == null)
                {
                    GetToolTipInfo();
                }
                return _tooltipInfo;
            }
        }

        public string CusRefOut1_Tooltip
        {
            get { return _cusRefOut1_Tooltip; }
            set
            {
                _cusRefOut1_Tooltip = value;
            }
        }

        public string CusRefOut2_Tooltip
        {
            get { return _cusRefOut2_Tooltip; }
            set
            {
                _cusRefOut2_Tooltip = value;
            }
        }

        public string CusRefOut3_Tooltip
        {
            get { return _cusRefOut3_Tooltip; }
            set
            {
                _cusRefOut3_Tooltip = value;
            }
        }

        public string CusRefOut4_Tooltip
        {
            get { return _cusRefOut4_Tooltip; }
            set
            {
                _cusRefOut4_Tooltip = value;
            }
        }

        public string OutputRefObj_Tooltip
        {
            get { return _outputRefObj_Tooltip; }
            set
            {
                _outputRefObj_Tooltip = value;
            }
        }

        public List<FlowAbstractRouteVM> ReferentRouteCollection
        {
            get { return _referentRouteCollection; }
            set { _referentRouteCollection = value; }
        }

        public Rect MarginBound
        {
            get { return _contentBound; }
        }

        public long VisualId { get; set; }

        public bool IsOnGUI
        {
            get { return _isOnGUI; }
            set { _isOnGUI = value; }
        }

        public bool CanMove { get; set; }

        public bool IsMoving
        {
            get { return _isMoving; }
            set
            {
                _isMoving = value;
                if (_viewModel is FlowChannelVM)
                {
                    (_viewModel as FlowChannelVM).IsMoving = value;
                }
            }
        }

        /// <summary>
        /// The channel's opacity while other items are dimmed; the shown view reads it back.
        /// </summary>
        public double OpacityLevel
        {
            get { return _opacityLevel; }
            set
            {
                _opacityLevel = value;
                if (_viewModel is FlowChannelVM)
                {
                    (_viewModel as FlowChannelVM).OpacityLevel = value;
                }
            }
        }

        public double ChannelHeight
        {
            get { return _contentBound.Height; }
        }

        public TagRouteReference InputReferenceObject
        {
            get { return _inputReferenceObject; }
        }

        public TagRouteReference OutputDefaultReferenceObject
        {
            get { return _outputDefaultReferenceObject; }
        }

        public TagRouteReference OutputCustom1ReferenceObject
        {
            get { return _outputCustom1ReferenceObject; }
        }

        public TagRouteReference OutputCustom2ReferenceObject
        {
            get { return _outputCustom2ReferenceObject; }
        }

        public TagRouteReference OutputCustom3ReferenceObject
        {
            get { return _outputCustom3ReferenceObject; }
        }

        public TagRouteReference OutputCustom4ReferenceObject
        {
            get { return _outputCustom4ReferenceObject; }
        }

        /// <summary>
        /// An output is in tag mode once one of its output references shows its tag in place of
        /// its reference routes; a new reference route to it is then shown as a tag too.
        /// </summary>
        public bool IsTagMode
        {
            get
            {
                return _outputDefaultReferenceObject.IsShowedTag || _outputCustom1ReferenceObject.IsShowedTag || _outputCustom2ReferenceObject.IsShowedTag
                    || _outputCustom3ReferenceObject.IsShowedTag || _outputCustom4ReferenceObject.IsShowedTag;
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// Left empty for box types other than Input, Output and InOut; when both types are valid
        /// the model resource address wins because it is assigned last.
        /// </summary>
        private void GetToolTipInfo()
        {
            _tooltipInfo = string.Empty;
            if (_flowType == FlowTypes.Input || _flowType == FlowTypes.Output || _flowType == FlowTypes.InOut)
            {
                LogicalComponentType logicComonentType = FlowFactory.Instance.ChangeIntoLogicalComponentType(_routableType);
                if (logicComonentType != LogicalComponentType.MaxValue)
                {
                    _tooltipInfo = _flowManager.Kernel.GetObjectHardwareAddressStringByRoom(_flowManager.PhysRoom.ID, this._id, logicComonentType);
                }

                if (_modelResourceType != ModelResourceType.MaxValue)
                {
                    _tooltipInfo = _flowManager.Kernel.GetObjectHardwareAddressStringByRoom(_flowManager.PhysRoom.ID, _id, _modelResourceType);
                    
                }
            }
        }

        /// <summary>
        /// The default reference fills its own slot, and the other references fill slots 1 to 4 in
        /// list order; a fifth or later custom reference is dropped.
        /// </summary>
        private void InitRefOutput()
        {
            if (FlowFactory.Instance.IsOutputReferentType(_routableType))
            {
                List<Model.OutputReferenceProps> outRefPropObjs = _flowManager.ActiveConfig.GetOutputRefPropObjsByOutputLocationID(_locationID);
                int cusRefOutIndex = 1;
                foreach (WOutputReferenceProps item in outRefPropObjs)
                {
                    if (item.OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                    {
                        DefaultRefOut = true;
                        OutputRefObj_Tooltip = item.Name;
                        OutputDefaultReferenceObject.Tooltip = item.Name;
                    }
                    else
                    {
                        // The slot index advances only for custom references, so a default
                        // reference in between does not use up a custom slot.
                        switch (cusRefOutIndex)
                        {
                            case 1:
                                CusRefOut1 = true;
                                CusRefOut1_Tooltip = item.Name;
                                OutputCustom1ReferenceObject.Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                            case 2:
                                CusRefOut2 = true;
                                CusRefOut2_Tooltip = item.Name;
                                OutputCustom2ReferenceObject.Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                            case 3:
                                CusRefOut3 = true;
                                CusRefOut3_Tooltip = item.Name;
                                OutputCustom3ReferenceObject.Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                            case 4:
                                CusRefOut4 = true;
                                CusRefOut4_Tooltip = item.Name;
                                OutputCustom4ReferenceObject.Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// InOut and Output boxes start their content after the left connector width; other types
        /// line up with the box's left edge.
        /// </summary>
        private void GetContentBound()
        {
            if (_flowType == FlowTypes.AnnotationObject)
            {
                ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(_flowType);
                _contentBound = new Rect(_bound.X, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
            }
            else if (_flowType == FlowTypes.AnnotationCanvas)
            {
                ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(_flowType);
                _contentBound = new Rect(_bound.X, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
            }
            else if (_flowType == FlowTypes.InOut || _flowType == FlowTypes.Output)
            {
                ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(_flowType, RoutableType);
                _contentBound = new Rect(_bound.X + obji.ConnectorWidth, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
            }
            else
            {
                // If the size lookup throws, the previous content bound stays as it was.
                try
                {
                    ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(this._flowType, RoutableType);
                    _contentBound = new Rect(_bound.X, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Builds the inner view model and visual once; later calls return the same element.
        /// </summary>
        public virtual UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    // A ghost stands in for a channel the filter hides: a plain box of its size.
                    if (_flowType == FlowTypes.GhostChannel)
                    {
                        _viewModel = new FlowGhostedChannelVM(_id, _flowManager, this);
                    }
                    else
                    {
                        _viewModel = FlowFactory.Instance.CreateFlowChannelVM(_id, _routableType, _flowManager, this);
                    }
                    _visual = _viewModel.CreateVisual();
                    ((FrameworkElement)_visual).ContextMenu = _flowManager.ObjectContextMenu;
                }
                return _visual;
            }
        }

        public virtual UIElement CreateThumbnail()
        {
            if (_thumbnail == null)
            {
                Border border = new Border();
                border.Width = _bound.Width;
                border.Height = _bound.Height;
                border.Background = FlowFactory.Instance.GetChannelBrush(_routableType, false, FlowTypes.None);
                _thumbnail = border;
            }
            return _thumbnail;
        }

        public void DisposeVisual()
        {
            // The visual is released only while an application is running; otherwise the reference
            // is kept.
            if (Application.Current != null)
            {
                if (_visual != null)
                {
                    ((FrameworkElement)_visual).ContextMenu = null;
                    _visual = null;
                }
            }
        }

        public void DisposeThumbnail()
        {
            _thumbnail = null;
        }

        /// <summary>
        /// Annotations are stored by annotation ID and channels by channel ID, both at the box's
        /// top-left corner.
        /// </summary>
        public virtual void UpdateModelPosition()
        {
            if (FlowType == FlowTypes.AnnotationCanvas || FlowType == FlowTypes.AnnotationObject)
            {
                _flowManager.ActiveResourceAnnotation.UpdatePosition(_annotationId, _flowType, _bound.TopLeft);
            }
            else
            {
                _flowManager.ActiveResourceChannel.UpdatePosition(_id, _flowType, _bound.TopLeft);
            }
        }

        /// <summary>
        /// An unavailable component is stored at its own position, shifted as the content was
        /// extended.
        /// </summary>
        public void UpdateUnavailableModelPosition(Vector shift)
        {
            X += shift.X;
            Y += shift.Y;
            _flowManager.ActiveResourceChannel.UpdateUnavailablePosition(_id, _flowType, _bound.TopLeft);
        }

        /// <summary>
        /// Puts the box back at the position last stored for it, as an invalid move ends.
        /// </summary>
        public void RevertPosition()
        {
            Point position;
            if (FlowType == FlowTypes.AnnotationCanvas || FlowType == FlowTypes.AnnotationObject)
            {
                position = _flowManager.ActiveResourceAnnotation.GetPosition(_annotationId, _flowType);
            }
            else
            {
                position = _flowManager.ActiveResourceChannel.GetPosition(_id, _flowType);
            }
            X = position.X;
            Y = position.Y;
        }

        /// <summary>
        /// The output reference behind one of the vertical connectors; the input connector's is
        /// the input reference.
        /// </summary>
        public TagRouteReference GetOutputTagReference(ConnectorType connectorType)
        {
            switch (connectorType)
            {
                case ConnectorType.OutputDefaultVerticalConnector:
                    return OutputDefaultReferenceObject;
                case ConnectorType.OutputCustomVerticalConnector1:
                    return OutputCustom1ReferenceObject;
                case ConnectorType.OutputCustomVerticalConnector2:
                    return OutputCustom2ReferenceObject;
                case ConnectorType.OutputCustomVerticalConnector3:
                    return OutputCustom3ReferenceObject;
                case ConnectorType.OutputCustomVerticalConnector4:
                    return OutputCustom4ReferenceObject;
                case ConnectorType.InputVerticalConnector:
                    return InputReferenceObject;
            }
            return null;
        }

        /// <summary>
        /// The connector point the routes end at, as the route composite places it: the right one
        /// of an input, the left one of an output; an in-out box takes the side asked for.
        /// </summary>
        public Point GetConnector(bool isConnectorLeft = true)
        {
            return _flowManager.ActiveRouteComposite.GetConnector(this, isConnectorLeft);
        }

        /// <summary>
        /// Group membership is read from left-side member routes; an Input box also counts
        /// gating-group members.
        /// </summary>
        public bool IsMember()
        {
            if (_flowType == FlowTypes.InOut)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        return true;
                    }
                }
            }
            if (_flowType == FlowTypes.Input)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember || route.FlowType == FlowTypes.InternalRouteGatingGroupMember)
                    {
                        return true;
                    }
                }
            }
            else if (_flowType == FlowTypes.Output)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A channel's member routes are on its left side and a group's are on its right side. Each
        /// match is cast directly, so the route must be a FlowRouteGroupMemberVM.
        /// </summary>
        public List<FlowRouteGroupMemberVM> GetRouteGroupMembers()
        {
            List<FlowRouteGroupMemberVM> RouteGroupMemberVMs = new List<FlowRouteGroupMemberVM>();
            if (_flowType == FlowTypes.Input)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember || route.FlowType == FlowTypes.InternalRouteGatingGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            else if (_flowType == FlowTypes.Output)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            else if (_flowType == FlowTypes.InOut)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            else if (_flowType == FlowTypes.InputGroup)
            {
                foreach (FlowAbstractRouteVM route in _rightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            else if (_flowType == FlowTypes.GatingGroup)
            {
                foreach (FlowAbstractRouteVM route in _rightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGatingGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            else if (_flowType == FlowTypes.OutputGroup)
            {
                foreach (FlowAbstractRouteVM route in _rightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            else if (_flowType == FlowTypes.InOutGroup)
            {
                foreach (FlowAbstractRouteVM route in _rightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                    {
                        RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                    }
                }
            }
            return RouteGroupMemberVMs;
        }

        /// <summary>
        /// InOut boxes search both sides, right first; Input-like boxes search only the right side
        /// and Output-like boxes only the left.
        /// </summary>
        public List<FlowRouteGroupGroupExVM> GetRouteGroupGroup()
        {
            List<FlowRouteGroupGroupExVM> RouteGroupGroupExVMs = new List<FlowRouteGroupGroupExVM>();
            if (_flowType == FlowTypes.Input || _flowType == FlowTypes.InputGroup || _flowType == FlowTypes.GatingGroup)
            {
                foreach (FlowAbstractRouteVM route in RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        RouteGroupGroupExVMs.Add(route as FlowRouteGroupGroupExVM);
                    }
                }
            }
            else if (_flowType == FlowTypes.InOut || _flowType == FlowTypes.InOutGroup)
            {
                foreach (FlowAbstractRouteVM route in RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        RouteGroupGroupExVMs.Add(route as FlowRouteGroupGroupExVM);
                    }
                }
                foreach (FlowAbstractRouteVM route in LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        RouteGroupGroupExVMs.Add(route as FlowRouteGroupGroupExVM);
                    }
                }
            }
            else if (_flowType == FlowTypes.Output || _flowType == FlowTypes.OutputGroup)
            {
                foreach (FlowAbstractRouteVM route in LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                    {
                        RouteGroupGroupExVMs.Add(route as FlowRouteGroupGroupExVM);
                    }
                }
            }
            return RouteGroupGroupExVMs;
        }

        public List<FlowRouteGroupChannelExVM> GetRouteGroupChannel()
        {
            List<FlowRouteGroupChannelExVM> flowRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            if (_flowType == FlowTypes.Input || _flowType == FlowTypes.InputGroup || _flowType == FlowTypes.GatingGroup)
            {
                foreach (FlowAbstractRouteVM route in RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        flowRouteGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                }
            }
            else if (_flowType == FlowTypes.InOut || _flowType == FlowTypes.InOutGroup)
            {
                foreach (FlowAbstractRouteVM route in RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        flowRouteGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                }
                foreach (FlowAbstractRouteVM route in LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        flowRouteGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                }
            }
            else if (_flowType == FlowTypes.Output || _flowType == FlowTypes.OutputGroup)
            {
                foreach (FlowAbstractRouteVM route in LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                    {
                        flowRouteGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                }
            }

            return flowRouteGroupChannels;
        }

        /// <summary>
        /// Only plain channel boxes take part; group types always return an empty list.
        /// </summary>
        public List<FlowRouteVM> GetRoute()
        {
            List<FlowRouteVM> RouteVMs = new List<FlowRouteVM>();
            if (_flowType == FlowTypes.Input)
            {
                foreach (FlowAbstractRouteVM route in RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        RouteVMs.Add(route as FlowRouteVM);
                    }
                }
            }
            else if (_flowType == FlowTypes.Output)
            {
                foreach (FlowAbstractRouteVM route in LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        RouteVMs.Add(route as FlowRouteVM);
                    }
                }
            }
            else if (_flowType == FlowTypes.InOut)
            {
                foreach (FlowAbstractRouteVM route in RightRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        RouteVMs.Add(route as FlowRouteVM);
                    }
                }
                foreach (FlowAbstractRouteVM route in LeftRouteCollection)
                {
                    if (route.FlowType == FlowTypes.InternalRouteChannel)
                    {
                        RouteVMs.Add(route as FlowRouteVM);
                    }
                }
            }
            return RouteVMs;
        }

        internal void ResetIcon()
        {
            if (_viewModel != null && _viewModel is FlowChannelVM)
            {
                (_viewModel as FlowChannelVM).ResetIcon();
            }
        }

        /// <summary>
        /// An annotation canvas keeps its icon depth both here and in BringToFront.
        /// </summary>
        internal void SendToBack()
        {
            switch (FlowType)
            {
                case FlowTypes.AnnotationObject:
                    {
                        Depth = FlowStyle.DEPTH_ANNOTATION_DEFAULT;
                        ThumbnailDepth = FlowStyle.DEPTH_ANNOTATION_DEFAULT;
                    }
                    break;
                case FlowTypes.AnnotationCanvas:
                    {
                        Depth = FlowStyle.DEPTH_ANNOTATION_ICON;
                        ThumbnailDepth = FlowStyle.DEPTH_ANNOTATION_ICON;
                    }
                    break;
                default:
                    {
                        Depth = FlowStyle.DEPTH_CHANNEL_DEFAULT;
                        ThumbnailDepth = FlowStyle.DEPTH_CHANNEL_DEFAULT;
                    }
                    break;
            }
        }

        internal void BringToFront()
        {
            switch (FlowType)
            {
                case FlowTypes.AnnotationObject:
                    {
                        Depth = FlowStyle.DEPTH_ANNOTATION_FRONT;
                        ThumbnailDepth = FlowStyle.DEPTH_ANNOTATION_FRONT;
                    }
                    break;
                case FlowTypes.AnnotationCanvas:
                    {
                        Depth = FlowStyle.DEPTH_ANNOTATION_ICON;
                        ThumbnailDepth = FlowStyle.DEPTH_ANNOTATION_ICON;
                    }
                    break;
                default:
                    {
                        Depth = FlowStyle.DEPTH_CHANNEL_FRONT;
                        ThumbnailDepth = FlowStyle.DEPTH_CHANNEL_FRONT;
                    }
                    break;
            }
        }
        #endregion
    }
}
