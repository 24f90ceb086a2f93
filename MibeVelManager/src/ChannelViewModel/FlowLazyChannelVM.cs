using RmrProtocol_V10;
using static Common.Utahsystem;
using MibeVel.Enumerations;
using MibeVel.Manager;
using MibeVel.ObjectModel;
using MibeVel.Resource;
using MibeVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A channel box of the flow view as the canvas holds it: its place, its routes and its state.
    /// The view model of its kind and its visual are built only when the canvas shows it.
    /// </summary>
    public class FlowLazyChannelVM : SimpleViewModelBase, IFlowItemVM, IFlowSelectable, IFlowHighlightable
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

        /// <summary>
        /// Null until CreateVisual runs, so every state setter stores its own copy first and
        /// forwards only when this exists.
        /// </summary>
        protected FlowChannelVM _viewModel;

        protected UIElement _visual;

        protected List<FlowAbstractRouteVM> _leftRouteCollection = new List<FlowAbstractRouteVM>();

        protected List<FlowAbstractRouteVM> _rightRouteCollection = new List<FlowAbstractRouteVM>();

        protected List<FlowAbstractRouteVM> _referentRouteCollection = new List<FlowAbstractRouteVM>();

        /// <summary>
        /// Guards only the lazy build in CreateVisual.
        /// </summary>
        private readonly object _syncObject = new object();

        private bool _isSelected;
        private bool _isHighlighted;
        private bool _hasAnnotation;
        private bool _isAvailable;
        private bool _isOnGUI;
        private double _opacityLevel = 1.0;
        protected string _name;
        private CLocationID _locationID;
        private bool _defaultRefOut;
        private bool _cusRefOut1;
        private bool _cusRefOut2;
        private bool _cusRefOut3;
        private bool _cusRefOut4;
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
        /// overload for boxes that carry output references.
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
                    _viewModel.Dispose();
                    _viewModel = null;
                }

                DisposeVisual();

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
                    if (_viewModel != null)
                    {
                        _viewModel.RaiseNameChanged();
                    }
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

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                if (_viewModel != null)
                {
                    _viewModel.IsSelected = value;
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
                    _viewModel.IsHighlighted = value;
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
                    _viewModel.HasAnnotation = value;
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
                // Moves the content rectangle by the same delta so its connector offset is kept.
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
                // The z-index is applied only when the value changes and a visual exists.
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

        public List<FlowAbstractRouteVM> ReferentRouteCollection
        {
            get { return _referentRouteCollection; }
            set { _referentRouteCollection = value; }
        }

        public uint PhysicalComponentId
        {
            get { return _physicalComponentId; }
            set { _physicalComponentId = value; }
        }

        public ModelResourceType ModelResourceType
        {
            get { return _modelResourceType; }
            set
            {
                _modelResourceType = value;
            }
        }

        public bool IsOnGUI
        {
            get { return _isOnGUI; }
            set { _isOnGUI = value; }
        }

        public double OpacityLevel
        {
            get { return _opacityLevel; }
            set
            {
                _opacityLevel = value;
                if (_viewModel != null)
                {
                    _viewModel.OpacityLevel = value;
                }
            }
        }

        public Rect MarginBound
        {
            get { return _contentBound; }
        }

        public bool DefaultRefOut
        {
            get { return _defaultRefOut; }
        }

        public bool CusRefOut1
        {
            get { return _cusRefOut1; }
        }

        public bool CusRefOut2
        {
            get { return _cusRefOut2; }
        }

        public bool CusRefOut3
        {
            get { return _cusRefOut3; }
        }

        public bool CusRefOut4
        {
            get { return _cusRefOut4; }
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

        public bool IsTagMode
        {
            get
            {
                return _outputDefaultReferenceObject.IsShowedTag || _outputCustom1ReferenceObject.IsShowedTag || _outputCustom2ReferenceObject.IsShowedTag
                    || _outputCustom3ReferenceObject.IsShowedTag || _outputCustom4ReferenceObject.IsShowedTag;
            }
        }

        /// <summary>
        /// The device the channel stands on: its device resource's for an in-out box, else its
        /// logical component's, as the room holds them; 0 when the room holds neither.
        /// </summary>
        public uint IDofDevice
        {
            get
            {
                Model.PhysicalRoom room = _flowManager?.PhysRoom;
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
        #endregion

        #region private method
        /// <summary>
        /// The output references of the output at this location: the reference-based one is the
        /// default connector, the custom ones fill the four custom connectors in order.
        /// </summary>
        private void InitRefOutput()
        {
            if (FlowFactory.Instance.IsOutputReferentType(_routableType))
            {
                List<Model.OutputReferenceProps> outRefPropObjs = _flowManager.ActiveConfig.GetOutputRefPropObjsByOutputLocationID(_locationID);
                int cusRefOutIndex = 1;
                foreach (Model.OutputReferenceProps item in outRefPropObjs)
                {
                    if (item.OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                    {
                        _defaultRefOut = true;
                        OutputDefaultReferenceObject.Tooltip = item.Name;
                    }
                    else
                    {
                        // The slot index advances only for custom references, so a default
                        // reference in between does not use up a custom slot.
                        switch (cusRefOutIndex)
                        {
                            case 1:
                                _cusRefOut1 = true;
                                OutputCustom1ReferenceObject.Tooltip = item.Name;
                                break;
                            case 2:
                                _cusRefOut2 = true;
                                OutputCustom2ReferenceObject.Tooltip = item.Name;
                                break;
                            case 3:
                                _cusRefOut3 = true;
                                OutputCustom3ReferenceObject.Tooltip = item.Name;
                                break;
                            case 4:
                                _cusRefOut4 = true;
                                OutputCustom4ReferenceObject.Tooltip = item.Name;
                                break;
                        }
                        cusRefOutIndex++;
                    }
                }
            }
        }

        private void GetContentBound()
        {
            if (_flowType == FlowTypes.AnnotationObject || _flowType == FlowTypes.AnnotationCanvas)
            {
                Template.ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(_flowType);
                _contentBound = new Rect(_bound.X, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
            }
            else if (_flowType == FlowTypes.InOut || _flowType == FlowTypes.Output)
            {
                Template.ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(_flowType, RoutableType);
                _contentBound = new Rect(_bound.X + obji.ConnectorWidth, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
            }
            else
            {
                // If the size lookup throws, the previous content bound stays as it was.
                try
                {
                    Template.ColumnObjectSizeInfo obji = _flowManager.ActiveTemplate.GetObjectSizeInfo(this._flowType, RoutableType);
                    _contentBound = new Rect(_bound.X, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region public method
        public virtual UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    _viewModel = FlowFactory.Instance.CreateFlowChannelVM(_id, _routableType, _flowManager, this);
                    _visual = _viewModel.CreateVisual();
                    ((FrameworkElement)_visual).ContextMenu = _flowManager.ObjectContextMenu;
                }
                return _visual;
            }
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

        public Point GetConnector(bool isConnectorLeft = true)
        {
            return _flowManager.ActiveRouteComposite.GetConnector(this, isConnectorLeft);
        }

        /// <summary>
        /// True when a group-member route ends on this channel's left side.
        /// </summary>
        public bool IsMember()
        {
            return GetRouteGroupMembers().Count > 0 && (_flowType == FlowTypes.Input || _flowType == FlowTypes.Output || _flowType == FlowTypes.InOut);
        }

        /// <summary>
        /// A channel's member routes stand on its left, a group's on its right.
        /// </summary>
        public List<FlowRouteGroupMemberVM> GetRouteGroupMembers()
        {
            List<FlowRouteGroupMemberVM> RouteGroupMemberVMs = new List<FlowRouteGroupMemberVM>();
            List<FlowAbstractRouteVM> routes;
            switch (_flowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                case FlowTypes.InOut:
                    routes = _leftRouteCollection;
                    break;
                case FlowTypes.InputGroup:
                case FlowTypes.OutputGroup:
                case FlowTypes.InOutGroup:
                case FlowTypes.GatingGroup:
                    routes = _rightRouteCollection;
                    break;
                default:
                    return RouteGroupMemberVMs;
            }
            // A member route of a group or of a gating group, whichever flow type it carries.
            foreach (FlowAbstractRouteVM route in routes)
            {
                if (route is FlowRouteGroupMemberVM)
                {
                    RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                }
            }
            return RouteGroupMemberVMs;
        }

        /// <summary>
        /// The routes of one kind on the sides a box of this flow type has them: an input's and
        /// an input group's on the right, an output's on the left, an in-out box's on both.
        /// </summary>
        private List<T> GetRoutesOfType<T>(FlowTypes routeType) where T : FlowAbstractRouteVM
        {
            List<T> routes = new List<T>();
            bool right = _flowType == FlowTypes.Input || _flowType == FlowTypes.InputGroup || _flowType == FlowTypes.GatingGroup
                || _flowType == FlowTypes.InOut || _flowType == FlowTypes.InOutGroup;
            bool left = _flowType == FlowTypes.Output || _flowType == FlowTypes.OutputGroup
                || _flowType == FlowTypes.InOut || _flowType == FlowTypes.InOutGroup;
            if (right)
            {
                foreach (FlowAbstractRouteVM route in _rightRouteCollection)
                {
                    if (route.FlowType == routeType)
                    {
                        routes.Add(route as T);
                    }
                }
            }
            if (left)
            {
                foreach (FlowAbstractRouteVM route in _leftRouteCollection)
                {
                    if (route.FlowType == routeType)
                    {
                        routes.Add(route as T);
                    }
                }
            }
            return routes;
        }

        public List<FlowRouteGroupGroupExVM> GetRouteGroupGroup()
        {
            return GetRoutesOfType<FlowRouteGroupGroupExVM>(FlowTypes.ExternelRouteGroupGroup);
        }

        public List<FlowRouteGroupChannelExVM> GetRouteGroupChannel()
        {
            return GetRoutesOfType<FlowRouteGroupChannelExVM>(FlowTypes.ExternalRouteGroupChannel);
        }

        /// <summary>
        /// A channel's own routes; groups have none.
        /// </summary>
        public List<FlowRouteVM> GetRoute()
        {
            if (_flowType != FlowTypes.Input && _flowType != FlowTypes.Output && _flowType != FlowTypes.InOut)
            {
                return new List<FlowRouteVM>();
            }
            return GetRoutesOfType<FlowRouteVM>(FlowTypes.InternalRouteChannel);
        }

        internal void SendToBack()
        {
            switch (FlowType)
            {
                case FlowTypes.AnnotationObject:
                    Depth = FlowStyle.DEPTH_ANNOTATION_DEFAULT;
                    break;
                case FlowTypes.AnnotationCanvas:
                    Depth = FlowStyle.DEPTH_ANNOTATION_ICON;
                    break;
                default:
                    Depth = FlowStyle.DEPTH_CHANNEL_DEFAULT;
                    break;
            }
        }

        internal void BringToFront()
        {
            switch (FlowType)
            {
                case FlowTypes.AnnotationObject:
                    Depth = FlowStyle.DEPTH_ANNOTATION_FRONT;
                    break;
                case FlowTypes.AnnotationCanvas:
                    Depth = FlowStyle.DEPTH_ANNOTATION_ICON;
                    break;
                default:
                    Depth = FlowStyle.DEPTH_CHANNEL_FRONT;
                    break;
            }
        }
        #endregion
    }
}
