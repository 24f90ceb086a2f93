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
        private TagRouteReference _inputReferenceObject = new TagRouteReference();
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves the location ID unset; use the other overload for boxes that carry one.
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

        public TagRouteReference InputReferenceObject
        {
            get { return _inputReferenceObject; }
        }
        #endregion

        #region private method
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
            foreach (FlowAbstractRouteVM route in routes)
            {
                if (route.FlowType == FlowTypes.InternalRouteGroupMember)
                {
                    RouteGroupMemberVMs.Add((FlowRouteGroupMemberVM)route);
                }
            }
            return RouteGroupMemberVMs;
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
