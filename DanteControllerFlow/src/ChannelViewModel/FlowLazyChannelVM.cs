/*
 * Lazily builds and holds one item of a flow diagram (a channel, group or annotation). It keeps
 * the item's geometry, layering, route lists and flags, and creates the WPF visual only when
 * CreateVisual runs. Setting Bounds derives a content rectangle from the flow manager's active
 * template, and moving X or Y shifts both rectangles by the same amount. Selection, highlight,
 * annotation and wait flags are stored here and passed on to the inner view model once the factory
 * has made it. The route lists are filled elsewhere; the Get methods filter them by this item's
 * FlowType and each route's FlowType, and UpdateModelPosition writes the top-left corner back to
 * the model.
 */
using RmrProtocol_V10;
using Common;
using Common.Converters;
using static Common.Utahsystem;
using DanteController.Common.Controls.DanteTree;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Resource;
using DanteControllerFlow.ViewModel;
using RoomRWrappers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using static DanteControllerFlow.Manager.Template;

namespace DanteControllerFlow.ChannelViewModel
{
    public class FlowLazyChannelVM : SimpleViewModelBase, IFlowItemVM, IFlowSelectable, IFlowHighlightable, IFlowItemThumbnail, IFlowAnnotation, IFlowWaitForRoutingResolved
    {
        #region Field
        protected FlowManager _flowManager;
        protected uint _id;
        /// <summary>
        /// Key for annotation items in UpdateModelPosition; starts at 0 and changes only through
        /// AnnotationId.
        /// </summary>
        protected uint _annotationId;
        protected Rect _bound;
        /// <summary>
        /// Drawn body rectangle, derived from _bound and the template size in GetContentBound; for
        /// Output and InOut it starts ConnectorWidth to the right of _bound.
        /// </summary>
        protected Rect _contentBound;
        protected FlowTypes _flowType;
        protected Common.Utahsystem.RoutableType _routableType;
        protected ModelResourceType _modelResourceType;
        protected uint _physicalComponentId;
        /// <summary>
        /// Both depths start at the channel default, annotations included, until SendToBack or
        /// BringToFront assigns a type-specific value.
        /// </summary>
        protected int _depth = FlowStyle.DEPTH_CHANNEL_DEFAULT;
        protected int _thumbnailDepth = FlowStyle.DEPTH_CHANNEL_DEFAULT;

        /// <summary>
        /// Inner view model made by FlowFactory in CreateVisual; it is null before that and after
        /// Dispose, so every forwarding setter checks it first.
        /// </summary>
        protected IFlowVisual _viewModel;

        protected UIElement _visual;
        protected UIElement _thumbnail;

        /// <summary>
        /// Which side list is searched depends on FlowType in the Get methods: single channels
        /// mostly use the left list for membership, groups the right list.
        /// </summary>
        protected List<FlowAbstractRouteVM> _leftRouteCollection = new List<FlowAbstractRouteVM>();

        protected List<FlowAbstractRouteVM> _rightRouteCollection = new List<FlowAbstractRouteVM>();

        protected List<FlowAbstractRouteVM> _referentRouteCollection = new List<FlowAbstractRouteVM>();

        /// <summary>
        /// Guards CreateVisual so that two concurrent first calls cannot both see a null visual and
        /// build two inner view models.
        /// </summary>
        private readonly object _syncObject = new object();

        private bool _isSelected;
        private bool _isHighlighted;
        private bool _isWaitForRoutingResolved;
        private bool _hasAnnotation;
        private DanteTreeModel _treeModel;
        protected string _name;
        protected string _tooltipInfo;
        private CLocationID _locationID;
        /// <summary>
        /// Flags and tooltips for the default and up to four custom reference outputs, filled only
        /// by InitRefOutput.
        /// </summary>
        private bool _defaultRefOut;
        private bool _cusRefOut1;
        private bool _cusRefOut2;
        private bool _cusRefOut3;
        private bool _cusRefOut4;
        private string _cusRefOut1_Tooltip;
        private string _cusRefOut2_Tooltip;
        private string _cusRefOut3_Tooltip;
        private string _cusRefOut4_Tooltip;
        private string _defaultRefOut_Tooltip;
        private string _outputRefObj_Tooltip;
        #endregion

        #region Constructor
        public FlowLazyChannelVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId
            , DanteTreeModel treeModel)
        {
            _id = id;
            _annotationId = 0;
            _routableType = routableType;
            _flowManager = flowManager;
            _flowType = flowType;
            _name = name;
            _modelResourceType = modelResourceType;
            _physicalComponentId = physicalComponentId;
            // Must come after the _flowManager and _flowType assignments because the setter runs
            // GetContentBound, which reads both; a null manager would throw in the annotation,
            // Output and InOut branches.
            Bounds = rect;
            this.TreeModel = treeModel;
        }
        public FlowLazyChannelVM(Rect rect, string name, uint id, RoutableType routableType, FlowManager flowManager, FlowTypes flowType, ModelResourceType modelResourceType, uint physicalComponentId
            , CLocationID locationID, DanteTreeModel treeModel)
            : this(rect, name, id, routableType, flowManager, flowType, modelResourceType, physicalComponentId, treeModel)
        {
            // Must be set before InitRefOutput, which looks up output reference properties by this
            // location; only this constructor fills the reference-output flags.
            _locationID = locationID;
            InitRefOutput();
        }
        #endregion

        /// <summary>
        /// When disposing is true, releases the inner view model, the visual, the thumbnail and the
        /// left and right route lists; the base dispose runs in both cases.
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

                // DisposeVisual clears the visual only when Application.Current exists.
                DisposeVisual();
                DisposeThumbnail();

                _leftRouteCollection = null;
                _rightRouteCollection = null;
            }

            base.Dispose(disposing);
        }

        #region property
        public DanteTreeModel TreeModel
        {
            get
            {
                return _treeModel;
            }
            set
            {
                _treeModel = value;
                // Raising the change lets the thumbnail's TreeModel.GraphicVisible binding, set in
                // CreateThumbnail, read from the new tree model.
                RaisePropertyChanged("TreeModel");
            }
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
                // The change is raised only when the text differs, so assigning the same name
                // notifies nobody.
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

        public bool IsSelected
        {
            get { return _isSelected; }
            // The value is stored here so it is kept while no inner view model exists; once one
            // exists, each assignment is also forwarded to it.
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
            // Replacing the whole rectangle recomputes _contentBound from the template, whereas X
            // and Y only shift it.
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
                // Shifts the content rectangle by the same delta so its offset from _bound is
                // kept: with _bound.X 100 and _contentBound.X 112, setting X to 150 subtracts -50,
                // giving 162.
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
                // Same shift on the vertical axis; the content size is not recomputed.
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
            // Equal values do nothing; otherwise the new depth becomes the visual's Panel.ZIndex
            // only if the visual already exists, and the value is stored in both cases.
            set
            {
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
            // Same rule as Depth, applied to the thumbnail element.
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
        /// Returns the hardware address text built by GetToolTipInfo; it is null until that method
        /// has run.
        /// </summary>
        public string ObjectTooltip
        {
            get { return _tooltipInfo; }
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

        public string DefaultRefOut_Tooltip
        {
            get { return _defaultRefOut_Tooltip; }
            set
            {
                _defaultRefOut_Tooltip = value;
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

        public bool IsWaitForRoutingResolved
        {
            get { return _isWaitForRoutingResolved; }
            set
            {
                _isWaitForRoutingResolved = value;

                if (_viewModel != null)
                {
                    (_viewModel as IFlowWaitForRoutingResolved).IsWaitForRoutingResolved = value;
                }
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// Builds the tooltip from the kernel's hardware address lookup for this id in the
        /// manager's physical room, only for Input, Output and InOut items; other types leave it
        /// empty.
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

                // When the model resource type is also set, this second lookup overwrites the
                // address found by logical component type, so it takes precedence.
                if (_modelResourceType != Common.Utahsystem.EModelResourceType.MaxValue)
                {
                    _tooltipInfo = _flowManager.Kernel.GetObjectHardwareAddressStringByRoom(_flowManager.PhysRoom.ID, _id, _modelResourceType);
                    
                }
            }
        }

        /// <summary>
        /// For output referent channels, reads the output reference properties of this location and
        /// sets the matching flags and tooltips. A reference-based entry sets the default slot, and
        /// a later one overwrites its tooltip; each other entry takes the next custom slot, 1 to 4,
        /// in list order. Example: custom A, reference-based D, custom B gives CusRefOut1 A,
        /// DefaultRefOut D, CusRefOut2 B.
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
                        DefaultRefOut_Tooltip = item.Name;
                    }
                    else
                    {
                        // After four custom entries the index is 5, which matches no case, so a
                        // fifth and any later custom entry are ignored.
                        switch (cusRefOutIndex)
                        {
                            case 1:
                                CusRefOut1 = true;
                                CusRefOut1_Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                            case 2:
                                CusRefOut2 = true;
                                CusRefOut2_Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                            case 3:
                                CusRefOut3 = true;
                                CusRefOut3_Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                            case 4:
                                CusRefOut4 = true;
                                CusRefOut4_Tooltip = item.Name;
                                cusRefOutIndex++;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes width and height from the active template's size info, not from _bound.
        /// Annotations look up size by flow type only; other kinds also pass RoutableType.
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
                // Output and InOut bodies start ConnectorWidth to the right: a bound at (100, 50)
                // with ConnectorWidth 12 and content 80 by 20 gives (112, 50, 80, 20).
                _contentBound = new Rect(_bound.X + obji.ConnectorWidth, _bound.Y, obji.ContentSize.Width, obji.ContentSize.Height);
            }
            else
            {
                // Lookup failures here are swallowed, leaving _contentBound at its previous value,
                // which is all zeros before any successful lookup.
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
        /// Builds the inner view model and its visual on the first call and returns the cached
        /// visual afterwards. The factory receives this item as owner, and the visual gets the
        /// manager's shared object context menu. A visual that is not a FrameworkElement makes the
        /// cast throw.
        /// </summary>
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

        /// <summary>
        /// Makes a plain Border sized to _bound and filled with the channel brush for the routable
        /// type on the first call only; later Bounds changes do not resize it. The visibility
        /// binding is set on every call, and SetBinding replaces an earlier binding on that
        /// property, so repeated calls leave a single binding.
        /// </summary>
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

            Binding visibilityBinding = new Binding("TreeModel.GraphicVisible");
            visibilityBinding.Source = this;
            visibilityBinding.Converter = new BoolToVisibilityConverter();
            BindingOperations.SetBinding(Thumbnail, UIElement.VisibilityProperty, visibilityBinding);
            return _thumbnail;
        }

        /// <summary>
        /// Detaches the shared context menu before dropping the visual, and does nothing without a
        /// running Application. The inner view model is kept, so the next CreateVisual replaces it
        /// with a new one together with a new visual.
        /// </summary>
        public void DisposeVisual()
        {
            if (Application.Current != null)
            {
                if (_visual != null)
                {
                    ((FrameworkElement)_visual).ContextMenu = null;
                    _visual = null;
                }
            }
        }

        /// <summary>
        /// Drops the reference only; the border keeps its visibility binding to this item.
        /// </summary>
        public void DisposeThumbnail()
        {
            _thumbnail = null;
        }

        /// <summary>
        /// Writes the top-left corner of _bound back to the model: annotations go to the annotation
        /// resource keyed by _annotationId, everything else to the channel resource keyed by _id.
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
        /// Tells whether a channel belongs to a group by scanning only its left routes. InOut and
        /// Output accept InternalRouteGroupMember, and Input also accepts the gating member kind.
        /// Any other flow type, or an empty list, gives false.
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
        /// Channels (Input, Output, InOut) search their left routes, while groups search their
        /// right routes. Only Input accepts both member kinds; GatingGroup accepts only the gating
        /// kind, and the rest accept only InternalRouteGroupMember. Each match is cast directly, so
        /// a matching route that is not a FlowRouteGroupMemberVM throws InvalidCastException. Other
        /// types return an empty list.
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
        /// Collects ExternelRouteGroupGroup routes from the right side for Input, InputGroup and
        /// GatingGroup, and from the left side for Output and OutputGroup. InOut and InOutGroup use
        /// both sides, right-side routes first. The as cast adds null for a matching route of
        /// another class.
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

        /// <summary>
        /// Uses the same side choice and order as GetRouteGroupGroup, but collects
        /// ExternalRouteGroupChannel routes.
        /// </summary>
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
        /// Collects InternalRouteChannel routes for single channels only: the right side for Input,
        /// the left for Output, and right then left for InOut. Groups and annotations get an empty
        /// list.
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

        /// <summary>
        /// Does nothing until CreateVisual has made the inner view model, or when that view model
        /// is not a FlowChannelVM.
        /// </summary>
        internal void ResetIcon()
        {
            if (_viewModel != null && _viewModel is FlowChannelVM)
            {
                (_viewModel as FlowChannelVM).ResetIcon();
            }
        }

        /// <summary>
        /// Sets both the canvas and thumbnail depth through the properties, so any existing element
        /// gets the new ZIndex. AnnotationCanvas uses DEPTH_ANNOTATION_ICON here and in
        /// BringToFront, so these two calls leave it on the same layer.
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

        /// <summary>
        /// Raises annotation objects and all non-annotation items to their front depth on both the
        /// canvas and the thumbnail.
        /// </summary>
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
