/*
 * Backs one channel box in a WPF flow diagram as an abstract view model; derived classes turn it
 * into a visual through CreateVisual. Almost all state (name, selection, highlight, references,
 * tooltips, height, bounds) is read from and written to the lazy parent view model, so this object
 * is a thin facade. Many of its property setters only raise change notifications to make bindings
 * re-read the parent. Mouse and drag handlers wired from the view record the connector type on the
 * flow manager's parent, forward the event there with the lazy parent as subject, and update the
 * shared drag and mouse singletons in a fixed order. The routable type picks the channel icon and
 * brush, and the icon flips between its normal and moving image as the pointer enters, leaves and
 * releases it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using static Common.Utahsystem;
using BelveZa.ChannelView;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.ObjectModel;
using BelveZa.ViewModel;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Interfaces;
using MouseButtonState = System.Windows.Input.MouseButtonState;
namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Abstract, so each concrete channel kind derives from it and supplies CreateVisual. The
    /// interfaces it lists are satisfied mostly by forwarding to _lazyParentVM rather than by state
    /// held here, so the lazy parent must stay set for as long as the view is bound.
    /// </summary>
    public abstract class FlowChannelVM : SimpleViewModelBase, IFlowSelectable, IFlowHighlightable, IFlowVisual, IFlowAnnotation, IMovable
    {
        protected uint _id;

        /// <summary>
        /// Selects both the icon URI (GetNormalStateChannelIcon) and the brush (GetChannelColor,
        /// GetGroupColor).
        /// </summary>
        protected RoutableType _routableType;


        /// <summary>
        /// Its Parent receives every forwarded mouse and drag event. Dispose sets it to null, so a
        /// handler that fires after disposal fails on its first dereference.
        /// </summary>
        protected FlowManager _flowManager;

        //Attributes
        public FlowLazyChannelVM _lazyParentVM;

        /// <summary>
        /// In this class it is touched only in Dispose, where the view's DataContext is cleared
        /// before the reference is dropped.
        /// </summary>
        protected System.Windows.Controls.Control _view = null;

        /// <summary>
        /// Derived classes build the concrete WPF element for the channel; this base holds no
        /// layout of its own.
        /// </summary>
        public abstract UIElement CreateVisual();

        /// <summary>
        /// Read only by AreMetersAvailable, where Runtime is the one mode that reports meters as
        /// available.
        /// </summary>
        protected EEditMode _editMode;
        #region Constructors
        /// <summary>
        /// lazyParentVM must be non-null, since almost every property and handler dereferences it.
        /// The optional editMode defaults to Normal, which makes AreMetersAvailable false.
        /// </summary>
        public FlowChannelVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM, EEditMode editMode = EEditMode.Normal)
        {

            _id = id;
            _editMode = editMode;

            _routableType = routableType;

            // The parameter is named layoutManager, but it is stored as the flow manager whose
            // Parent receives all forwarded events.
            _flowManager = layoutManager;
            _lazyParentVM = lazyParentVM;

            // Written straight to the backing field without a change notification; nothing can be
            // bound to the new object yet.
            _iconSource = GetNormalStateChannelIcon(_routableType);
        }
        #endregion

        #region Dispose

        /// <summary>
        /// The base disposal runs first. Local references are cleared only when disposing is true
        /// and a WPF application still exists. A call with disposing false, or one made after the
        /// application is gone, leaves them untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing && Application.Current != null)
            {
                if (_view != null)
                {

                    // Clearing DataContext before dropping the reference detaches the view's
                    // bindings, so they stop reading members that would now hit a null
                    // _lazyParentVM.
                    _view.DataContext = null;
                    _view = null;
                }
                // After these two assignments, the forwarding properties and event handlers throw
                // NullReferenceException if they are used.
                _flowManager = null;
                _lazyParentVM = null;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Setting this replaces the type without any notification. ChannelColor picks it up on its
        /// next read. IconSource keeps the old image until ResetIcon, a left release on the
        /// channel, or an icon mouse-leave with the button up recomputes it.
        /// </summary>
        public RoutableType RoutableType
        {
            get { return _routableType; }
            set { _routableType = value; }

        }

        /// <summary>
        /// Read-only view of the lazy parent's name; this class raises no change notification for
        /// it.
        /// </summary>
        public string Name
        {
            get { return _lazyParentVM.Name; }
        }

        /// <summary>
        /// Always returns ENone; this view model keeps no presence state of its own.
        /// </summary>
        public EAudioPresenceValue PresenceValue
        {
            get
            {
                return EAudioPresenceValue.ENone;
            }
        }

        /// <summary>
        /// True only for an instance created in Runtime mode; nothing in this class changes
        /// _editMode after the constructor.
        /// </summary>
        public bool AreMetersAvailable
        {
            get { return _editMode == EEditMode.Runtime; }

        }

        /// <summary>
        /// Pattern used by many properties below: the getter reads the lazy parent, and the setter
        /// ignores its value and only raises PropertyChanged. Assigning any value makes bindings
        /// re-read the parent's state. Setting true here does not select the channel.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _lazyParentVM.IsSelected;
            }
            set { RaisePropertyChanged("IsSelected"); }
        }


        public bool IsHighlighted
        {
            get
            {
                return _lazyParentVM.IsHighlighted;
            }
            set { RaisePropertyChanged("IsHighlighted"); }
        }

        public bool HasAnnotation
        {
            get
            {
                return _lazyParentVM.HasAnnotation;
            }
            set { RaisePropertyChanged("HasAnnotation"); }
        }


        /// <summary>
        /// Drives GetItemColor's choice between the group and the channel palette.
        /// </summary>
        public FlowTypes FlowType
        {
            get
            {
                return (_lazyParentVM.FlowType);
            }
        }


        /// <summary>
        /// Holds a pack URI string. The constructor sets it from the routable type, and the icon
        /// handlers swap it between the normal and the moving image.
        /// </summary>
        private string _iconSource = "";

        /// <summary>
        /// Unlike the forwarding properties, this one keeps its own state, and its setter both
        /// stores and notifies. Assignments in the handlers therefore update the bound image at
        /// once.
        /// </summary>
        public string IconSource
        {
            get { return _iconSource; }
            set
            {
                _iconSource = value;
                RaisePropertyChanged("IconSource");
            }
        }




        /// <summary>
        /// The six reference-object properties follow the read-from-parent, notify-on-set pattern.
        /// Assigning any value, including null, only refreshes bindings and leaves the parent's
        /// reference unchanged.
        /// </summary>
        public TagRouteReference OutputDefaultReferenceObject
        {
            get { return _lazyParentVM.OutputDefaultReferenceObject; }
            set { RaisePropertyChanged("OutputDefaultReferenceObject"); }
        }
        public TagRouteReference OutputCustom1ReferenceObject
        {
            get { return _lazyParentVM.OutputCustom1ReferenceObject; }
            set { RaisePropertyChanged("OutputCustom1ReferenceObject"); }
        }
        public TagRouteReference OutputCustom2ReferenceObject
        {
            get { return _lazyParentVM.OutputCustom2ReferenceObject; }
            set { RaisePropertyChanged("OutputCustom2ReferenceObject"); }
        }
        public TagRouteReference OutputCustom3ReferenceObject
        {
            get { return _lazyParentVM.OutputCustom3ReferenceObject; }
            set { RaisePropertyChanged("OutputCustom3ReferenceObject"); }
        }
        public TagRouteReference OutputCustom4ReferenceObject
        {
            get { return _lazyParentVM.OutputCustom4ReferenceObject; }
            set { RaisePropertyChanged("OutputCustom4ReferenceObject"); }
        }
        public TagRouteReference InputReferenceObject
        {
            get { return _lazyParentVM.InputReferenceObject; }
            set { RaisePropertyChanged("InputReferenceObject"); }
        }

        /// <summary>
        /// The default and four custom output flags write through to the lazy parent before
        /// notifying. Unlike the reference objects above, assigning here does change the parent's
        /// state.
        /// </summary>
        public bool DefaultRefOut
        {
            get { return _lazyParentVM.DefaultRefOut; }
            set
            {
                _lazyParentVM.DefaultRefOut = value;
                RaisePropertyChanged("DefaultRefOut");
            }
        }
        public bool CusRefOut1
        {
            get { return _lazyParentVM.CusRefOut1; }
            set
            {
                _lazyParentVM.CusRefOut1 = value;
                RaisePropertyChanged("CusRefOut1");
            }
        }
        public bool CusRefOut2
        {
            get { return _lazyParentVM.CusRefOut2; }
            set
            {
                _lazyParentVM.CusRefOut2 = value;
                RaisePropertyChanged("CusRefOut2");
            }
        }
        public bool CusRefOut3
        {
            get { return _lazyParentVM.CusRefOut3; }
            set
            {
                _lazyParentVM.CusRefOut3 = value;
                RaisePropertyChanged("CusRefOut3");
            }
        }
        public bool CusRefOut4
        {
            get { return _lazyParentVM.CusRefOut4; }
            set
            {
                _lazyParentVM.CusRefOut4 = value;
                RaisePropertyChanged("CusRefOut4");

            }
        }

        /// <summary>
        /// Read-only; there is no setter, so refreshing a binding to it needs a notification raised
        /// elsewhere.
        /// </summary>
        public string ObjectTooltip
        {
            get { return _lazyParentVM.ObjectTooltip; }
        }

        /// <summary>
        /// Tooltip setters write through to the lazy parent before notifying, the same way the
        /// output flags do.
        /// </summary>
        public string CusRefOut1_Tooltip
        {
            get { return _lazyParentVM.CusRefOut1_Tooltip; }
            set
            {
                _lazyParentVM.CusRefOut1_Tooltip = value;
                RaisePropertyChanged("CusRefOut1_Tooltip");
            }
        }

        /// <summary>
        /// Exposed as DefaultRefOut_Tooltip, but the value lives in the parent's
        /// OutputRefObj_Tooltip for both get and set.
        /// </summary>
        public string DefaultRefOut_Tooltip
        {
            get { return _lazyParentVM.OutputRefObj_Tooltip; }
            set
            {
                _lazyParentVM.OutputRefObj_Tooltip = value;
                RaisePropertyChanged("OutputRefObj_Tooltip");
            }
        }

        public string CusRefOut2_Tooltip
        {
            get { return _lazyParentVM.CusRefOut2_Tooltip; }
            set
            {
                _lazyParentVM.CusRefOut2_Tooltip = value;
                RaisePropertyChanged("CusRefOut2_Tooltip");
            }
        }

        public string CusRefOut3_Tooltip
        {
            get { return _lazyParentVM.CusRefOut3_Tooltip; }
            set
            {
                _lazyParentVM.CusRefOut3_Tooltip = value;
                RaisePropertyChanged("CusRefOut3_Tooltip");
            }
        }
        public string CusRefOut4_Tooltip
        {
            get { return _lazyParentVM.CusRefOut4_Tooltip; }
            set
            {
                _lazyParentVM.CusRefOut4_Tooltip = value;
                RaisePropertyChanged("CusRefOut4_Tooltip");
            }
        }



        /// <summary>
        /// Computed by GetItemColor on every read and not cached. This class raises no
        /// PropertyChanged for it.
        /// </summary>
        public Brush ChannelColor
        {
            get { return GetItemColor(); }

        }

        public bool IsMoving
        {



            get
            {
                return _lazyParentVM.IsMoving;
            }
            set { RaisePropertyChanged("IsMoving"); }
        }

        /// <summary>
        /// Unlike IsMoving, it is stored here rather than read from the lazy parent, and changing
        /// it raises no notification.
        /// </summary>
        public bool CanMove { get; set; }


        /// <summary>
        /// Height and opacity come from the lazy parent; the setters exist only to trigger a
        /// re-read after the parent's values change.
        /// </summary>
        public double ChannelHeight
        {
            get { return _lazyParentVM.ChannelHeight; }
            set { RaisePropertyChanged("ChannelHeight"); }
        }

        public double OpacityLevel
        {
            get { return _lazyParentVM.OpacityLevel; }
            set { RaisePropertyChanged("OpacityLevel"); }
        }


        #endregion

        /// <summary>
        /// Returns the lazy parent's Bounds as a Rect value, so hit and layout checks use the
        /// parent's geometry, not this object's view.
        /// </summary>
        public Rect GetBoundary()
        {
            return _lazyParentVM.Bounds;
        }

        #region Events methods
        /// <summary>
        /// Each vertical-connector press follows the same three steps. It records the connector
        /// type on the manager's parent, forwards the press with the lazy parent as subject, then
        /// marks the lazy parent as drag source. The type is assigned before the forward, so it is
        /// already in place when the parent handler runs. Input presses register a RefInput source;
        /// output presses register a RefOutput source.
        /// </summary>
        public void InVerticalConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.InputVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefInput);

        }

        public void InVerticalConnectTag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The connector type comes from the tag that raised the event rather than from a fixed
            // value, so e.Source must be a FlowTag. Any other source makes the as-cast yield null,
            // and the next line then throws.
            FlowTag tag = e.Source as FlowTag;
            _flowManager.Parent.CurrentConnectorType = tag.TagInputData.ConnectorType;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefInput);

        }

        /// <summary>
        /// A vertical release clears the drag destination by passing null instead of the lazy
        /// parent. The release itself is still forwarded to the manager's parent.
        /// </summary>
        public void InVerticalConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.InputVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);

        }


        /// <summary>
        /// Default output connector: the same press sequence with OutputDefaultVerticalConnector
        /// and a RefOutput source.
        /// </summary>
        public void OutVerticalDefaultConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputDefaultVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);


        }
        /// <summary>
        /// Unlike the input tag handler, the output tag handlers assign a fixed connector type and
        /// never read e.Source. They differ from the plain press only in calling the parent's tag
        /// handler.
        /// </summary>
        public void OutVerticalDefaultConnectorTag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputDefaultVerticalConnector;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);


        }
        /// <summary>
        /// The type is recorded again before forwarding, because CurrentConnectorType is shared on
        /// the parent and another handler may have set it since the press.
        /// </summary>
        public void OutVerticalDefaultConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputDefaultVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);

        }

        /// <summary>
        /// Only the default output connector has a separate tag release handler here. Releases on
        /// the custom connectors all go through VerticalConnector_MouseLeftButtonUp.
        /// </summary>
        public void OutVerticalDefaultConnectorTag_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputDefaultVerticalConnector;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);

        }

        /// <summary>
        /// Custom outputs 1 to 4 repeat the default-output pattern, each with its own ConnectorType
        /// value. The number in each method name must match the connector type it assigns, or the
        /// parent receives the wrong connector.
        /// </summary>
        public void OutVerticalCustomConnector1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector1;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }
        public void OutVerticalCustomConnector1Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector1;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector1;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);
        }

        public void OutVerticalCustomConnector2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector2;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector2Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector2;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector2;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);
        }

        public void OutVerticalCustomConnector3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector3;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }
        public void OutVerticalCustomConnector3Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector3;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector3;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);

        }

        public void OutVerticalCustomConnector4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector4;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }
        public void OutVerticalCustomConnector4Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector4;
            _flowManager.Parent.VerticalConnectorTag_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector4;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(null, FlowViewDragType.RefInput);
        }

        /// <summary>
        /// A press on the channel body resets DraggedConnector to None, so no connector from an
        /// earlier press stays recorded. It then registers the lazy parent as an Object drag
        /// source, and only after that forwards the press.
        /// </summary>
        public void Channel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.DraggedConnector = ConnectorType.None;
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.Object);

            _flowManager.Parent.Channel_MouseLeftButtonDown(_lazyParentVM, e);
        }


        /// <summary>
        /// Release order: clear the target connector, forward, restore the normal icon to undo any
        /// moving image set by the icon handlers, and only then register the lazy parent as the
        /// Object drag destination.
        /// </summary>
        public void Channel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.TargetConnector = ConnectorType.None;
            _flowManager.Parent.Channel_MouseLeftButtonUp(_lazyParentVM, e);

            IconSource = GetNormalStateChannelIcon(_routableType);

            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.Object);

        }

        /// <summary>
        /// The context menu owner is set on the manager before forwarding, so it already points at
        /// this channel's lazy parent when the parent handles the right click.
        /// </summary>
        public void Channel_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.CurrentContextMenuOwnerObject = _lazyParentVM;

            _flowManager.Parent.Channel_MouseRightButtonUp(_lazyParentVM, e);
        }

        /// <summary>
        /// Same owner-then-forward order as the channel body, routed to the parent's tag handler.
        /// </summary>
        public void ChannelTag_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.CurrentContextMenuOwnerObject = _lazyParentVM;

            _flowManager.Parent.ChannelTag_MouseRightButtonUp(_lazyParentVM, e);
        }

        /// <summary>
        /// Moves are forwarded with no local state change.
        /// </summary>
        public void Channel_MouseMove(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseMove(_lazyParentVM, e);
        }

        public void ChannelTag_MouseMove(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.ChannelTag_MouseMove(_lazyParentVM, e);
        }

        /// <summary>
        /// The enter handlers share one decision table on button state and route-creation mode.
        /// Button up and not creating a route registers a source and forwards. Button down while
        /// creating a route registers a destination and forwards. Button up while creating a route
        /// only forwards. Button down in any other mode does nothing, so a pressed pointer outside
        /// route creation is ignored here.
        /// </summary>
        public void Channel_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.Object);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.Object);
            }

            // This test is the union of the two branches above plus the button-up-while-creating
            // case, so it is not simply the else of them.
            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Channel_MouseEnter(_lazyParentVM, e);

            }
        }

        /// <summary>
        /// Forwards first and checks afterwards, so the conditions see any cursor, mode or drag
        /// state the parent handler changed. The selected control channel is cleared and the cursor
        /// reset only when no cursor position is active, no mouse mode is running and no canvas
        /// drag is in progress. Leaving during a drag keeps the selection.
        /// </summary>
        public void Channel_MouseLeave(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeave(_lazyParentVM, e);
            if (MouseCursorHandling.Instance.CurrentMousePosition == MousePosition.None &&
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.None &&
                !CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.IsDragInProgress)
            {

                CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel = null;
                MouseCursorHandling.Instance.ResetMouseCuror();
            }
        }

        /// <summary>
        /// Left and right connectors are mirrored. A left press records LeftConnector and registers
        /// an OutputConnector source through the parent's LeftConnected handler. A right press
        /// records RightConnector and registers an InputConnector source through
        /// Connector_MouseLeftButtonDown. Both set DraggedConnector before forwarding.
        /// </summary>
        internal void LeftConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.DraggedConnector = ConnectorType.LeftConnector;
            _flowManager.Parent.LeftConnected_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
        }

        public void RightConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.DraggedConnector = ConnectorType.RightConnector;
            _flowManager.Parent.Connector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.InputConnector);
        }

        internal void RightConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releases set TargetConnector, the counterpart of DraggedConnector on press. Unlike
            // the vertical releases, they register the lazy parent itself as destination, with the
            // same drag kind their press used.
            MouseHandling.Instance.TargetConnector = ConnectorType.RightConnector;
            _flowManager.Parent.Connector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.InputConnector);
        }

        internal void LeftConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.TargetConnector = ConnectorType.LeftConnector;
            _flowManager.Parent.Connector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
        }

        /// <summary>
        /// Same decision table as Channel_MouseEnter, with InputConnector as the drag kind and the
        /// parent's Connector_MouseEnter as the target.
        /// </summary>
        public void InConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.InputConnector);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.InputConnector);
            }

            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);

            }
        }

        /// <summary>
        /// Leaving any horizontal or vertical connector goes to this single handler, with no local
        /// drag-state change.
        /// </summary>
        public void Connector_MouseLeave(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Connector_MouseLeave(_lazyParentVM, e);
        }

        /// <summary>
        /// Mirror of InConnector_MouseEnter with OutputConnector as the drag kind.
        /// </summary>
        public void OutConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.OutputConnector);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
            }

            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);

            }
        }

        /// <summary>
        /// Vertical input connectors use RefInput but forward to the same Connector_MouseEnter as
        /// the horizontal connectors. Only the tag variant below uses ConnectorTag_MouseEnter.
        /// </summary>
        public void InVerticalConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefInput);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefInput);
            }

            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);

            }
        }

        public void InVerticalConnectorTag_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefInput);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefInput);
            }

            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.ConnectorTag_MouseEnter(_lazyParentVM, e);

            }
        }

        /// <summary>
        /// Vertical output connectors use RefOutput. The plain variant forwards to
        /// Connector_MouseEnter and the tag variant to ConnectorTag_MouseEnter, as on the input
        /// side.
        /// </summary>
        public void OutVerticalConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
            }

            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);

            }
        }

        public void OutVerticalConnectorTag_MouseEnter(object sender, MouseEventArgs e)
        {
            if (
                e.LeftButton !=
                MouseButtonState.Pressed
                && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);

            }
            else if (e.LeftButton == MouseButtonState.Pressed &&
                     MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
            }

            if (e.LeftButton != MouseButtonState.Pressed ||
                MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.ConnectorTag_MouseEnter(_lazyParentVM, e);

            }
        }

        /// <summary>
        /// Shows the moving icon on hover only when no button is held and IsPinAll is false. With
        /// IsPinAll true the normal icon stays, matching the release handler below.
        /// </summary>
        public void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed && !FlowConfigSession.Instance.IsPinAll)
            {
                IconSource = GetMovingStateChannelIcon();
            }
        }

        /// <summary>
        /// Leave does not check IsPinAll; setting the normal icon again is harmless when it never
        /// changed. With the button held, the icon is left as is until a later leave with the
        /// button up, ResetIcon or Channel_MouseLeftButtonUp restores it.
        /// </summary>
        public void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                IconSource = GetNormalStateChannelIcon(_routableType);
            }
        }

        public void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The icon press only forwards; the icon image is changed by the enter, leave and
            // release handlers.
            _flowManager.Parent.ChannelIcon_MouseLeftButtonDown(_lazyParentVM, e);
        }

        public void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // After the parent handles the release, the moving icon is shown again when IsPinAll
            // is false, since the pointer is still over the icon.
            _flowManager.Parent.ChannelIcon_MouseLeftButtonUp(_lazyParentVM, e);

            if (!FlowConfigSession.Instance.IsPinAll)
            {
                IconSource = GetMovingStateChannelIcon();
            }


        }

        /// <summary>
        /// Drag-over handlers register the lazy parent as destination before forwarding, so the
        /// destination is already set when the parent evaluates the drag. All three call the
        /// parent's Connector_DragOver and differ only in drag kind.
        /// </summary>
        public void InConnector_DragOver(object sender, DragEventArgs e)
        {
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.InputConnector);
            _flowManager.Parent.Connector_DragOver(_lazyParentVM, e);
        }

        public void OutConnector_DragOver(object sender, DragEventArgs e)
        {
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
            _flowManager.Parent.Connector_DragOver(_lazyParentVM, e);
        }

        public void Object_DragOver(object sender, DragEventArgs e)
        {
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.Object);
            _flowManager.Parent.Connector_DragOver(_lazyParentVM, e);
        }

        /// <summary>
        /// Drag leave only forwards; the destination set during DragOver is not cleared here.
        /// </summary>
        public void Channel_DragLeave(object sender, DragEventArgs e)
        {
            _flowManager.Parent.Channel_DragLeave(_lazyParentVM, e);
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Maps a routable type to a pack URI in the Common assembly's Icons folder. Several types
        /// share one image: Microphone, HuddleLineInput and LineInput all give Input.png, and USB,
        /// Huddle aux and Bluetooth receive all share USBRx.png. Types not listed fall to the
        /// default empty string.
        /// </summary>
        private string GetNormalStateChannelIcon(RoutableType routableType)
        {
            switch (routableType)
            {
                case RoutableType.Microphone:
                case RoutableType.BasicMicrophone:
                case RoutableType.StandardMicrophone:
                case RoutableType.HuddleMicrophone:
                case RoutableType.HuddleLineInput:
                    return "pack://application:,,,/Common;component/Icons/Input.png";
                case RoutableType.DialogMicrophone:
                    return "pack://application:,,,/Common;component/Icons/DialogMic.png";
                case RoutableType.DanteInput:
                    return "pack://application:,,,/Common;component/Icons/DanteRx.png";
                case RoutableType.BeamFormingMicrophone:
                    return "pack://application:,,,/Common;component/Icons/BeamformingMic.png";
                case RoutableType.DanteOutput:
                    return "pack://application:,,,/Common;component/Icons/DanteTx.png";
                case RoutableType.LineOutput:
                case RoutableType.OutputGR:
                case RoutableType.HuddleOutput:
                    return "pack://application:,,,/Common;component/Icons/Output.png";
                case RoutableType.SpeakerOutput:
                case RoutableType.HuddleSpeakerOutput:
                    return "pack://application:,,,/Common;component/Icons/Speaker.png";
                case RoutableType.Fader:
                    return "pack://application:,,,/Common;component/Icons/Fader.png";
                case RoutableType.LineInput:
                    return "pack://application:,,,/Common;component/Icons/Input.png";
                case RoutableType.ProcBlock:
                case RoutableType.HuddleProcBlock:
                    return "pack://application:,,,/Common;component/Icons/ProcessingBlock.png";
                case RoutableType.TelcoRx:
                    return "pack://application:,,,/Common;component/Icons/TelcoRx.png";
                case RoutableType.TelcoTx:
                    return "pack://application:,,,/Common;component/Icons/TelcoTx.png";
                case RoutableType.UsbReceive:
                case RoutableType.UsbReceiveExp:
                case RoutableType.HuddleAuxReceive:
                case RoutableType.BluetoothReceive:
                    return "pack://application:,,,/Common;component/Icons/USBRx.png";
                case RoutableType.UsbTransmit:
                case RoutableType.UsbTransmitExp:
                case RoutableType.HuddleAuxTransmit:
                case RoutableType.BluetoothTransmit:
                    return "pack://application:,,,/Common;component/Icons/USBTx.png";
                case RoutableType.VoipRx:
                    return "pack://application:,,,/Common;component/Icons/VoIPRx.png";
                case RoutableType.VoipTx:
                    return "pack://application:,,,/Common;component/Icons/VoIPTx.png";
                case RoutableType.GatingGroup:
                    return "pack://application:,,,/Common;component/Icons/GatingGroup.png";
                case RoutableType.SkypeReceive:
                    return "pack://application:,,,/Common;component/Icons/SkypeRx.png";
                case RoutableType.SkypeTransmit:
                    return "pack://application:,,,/Common;component/Icons/SkypeTx.png";
                default:
                    return "";
            }
        }

        /// <summary>
        /// One image for every routable type; only the normal-state icon depends on the type.
        /// </summary>
        private string GetMovingStateChannelIcon()
        {
            return "pack://application:,,,/Common;component/Icons/MovingChannel.png";
        }

        /// <summary>
        /// Four flow types (InputGroup, InOutGroup, OutputGroup, GatingGroup) choose the group
        /// palette, and every other flow type uses the channel palette. Both palettes still switch
        /// on the routable type, so a LineOutput in an OutputGroup gets OutputGroupColorBrush.
        /// </summary>
        private Brush GetItemColor()
        {
            if (_lazyParentVM.FlowType == FlowTypes.InputGroup || _lazyParentVM.FlowType == FlowTypes.InOutGroup || _lazyParentVM.FlowType == FlowTypes.OutputGroup || _lazyParentVM.FlowType == FlowTypes.GatingGroup)
                return GetGroupColor();

            return GetChannelColor();
        }

        /// <summary>
        /// Looks up brushes by key in the application resources, so it needs Application.Current
        /// and those keys to exist. Huddle microphone, line input, processing block, output and
        /// speaker output reuse the non-Huddle keys. Any type not listed, GatingGroup included,
        /// falls back to MicrophoneColorBrush.
        /// </summary>
        private Brush GetChannelColor()
        {
            switch (_routableType)
            {
                case RoutableType.BasicMicrophone:
                    return (Brush)Application.Current.Resources["BasicMicrophoneColorBrush"];
                case RoutableType.Microphone:
                    return (Brush)Application.Current.Resources["MicrophoneColorBrush"];

                case RoutableType.DanteInput:
                    return (Brush)Application.Current.Resources["DanteInputColorBrush"];
                case RoutableType.StandardMicrophone:
                    return (Brush)Application.Current.Resources["StandardMicrophoneColorBrush"];
                case RoutableType.BeamFormingMicrophone:
                    return (Brush)Application.Current.Resources["BeamFormerColorBrush"];
                case RoutableType.DialogMicrophone:
                    return (Brush)Application.Current.Resources["DialogMicrophoneColorBrush"];
                case RoutableType.DanteOutput:
                    return (Brush)Application.Current.Resources["DanteOutputColorBrush"];
                case RoutableType.LineOutput:
                    return (Brush)Application.Current.Resources["OutputColorBrush"];
                case RoutableType.OutputGR:
                    return (Brush)Application.Current.Resources["OutputGRColorBrush"];
                case RoutableType.SpeakerOutput:
                    return (Brush)Application.Current.Resources["SpeakerOutputColorBrush"];
                case RoutableType.Fader:
                    return (Brush)Application.Current.Resources["FaderColorBrush"];
                case RoutableType.LineInput:
                    return (Brush)Application.Current.Resources["LineInputColorBrush"];
                case RoutableType.ProcBlock:
                    return (Brush)Application.Current.Resources["ProcBlockColorBrush"];
                case RoutableType.TelcoRx:
                    return (Brush)Application.Current.Resources["TelcoRxColorBrush"];
                case RoutableType.TelcoTx:
                    return (Brush)Application.Current.Resources["TelcoTxColorBrush"];
                case RoutableType.UsbReceive:
                case RoutableType.UsbReceiveExp:
                    return (Brush)Application.Current.Resources["USBRxColorBrush"];
                case RoutableType.UsbTransmit:
                case RoutableType.UsbTransmitExp:
                    return (Brush)Application.Current.Resources["USBTxColorBrush"];
                case RoutableType.VoipRx:
                    return (Brush)Application.Current.Resources["VoIPRxColorBrush"];
                case RoutableType.VoipTx:
                    return (Brush)Application.Current.Resources["VoIPTxColorBrush"];
                case RoutableType.SkypeReceive:
                    return (Brush)Application.Current.Resources["SkypeRxColorBrush"];
                case RoutableType.SkypeTransmit:
                    return (Brush)Application.Current.Resources["SkypeTxColorBrush"];

                case RoutableType.HuddleMicrophone:
                    return (Brush)Application.Current.Resources["MicrophoneColorBrush"];
                case RoutableType.HuddleLineInput:
                    return (Brush)Application.Current.Resources["LineInputColorBrush"];

                case RoutableType.HuddleAuxReceive:
                    return (Brush)Application.Current.Resources["AuxRxColorBrush"];
                case RoutableType.BluetoothReceive:
                    return (Brush)Application.Current.Resources["BluetoothRxColorBrush"];

                case RoutableType.HuddleProcBlock:
                    return (Brush)Application.Current.Resources["ProcBlockColorBrush"];


                case RoutableType.HuddleOutput:
                    return (Brush)Application.Current.Resources["OutputColorBrush"];
                case RoutableType.HuddleSpeakerOutput:
                    return (Brush)Application.Current.Resources["SpeakerOutputColorBrush"];

                case RoutableType.HuddleAuxTransmit:
                    return (Brush)Application.Current.Resources["AuxTxColorBrush"];
                case RoutableType.BluetoothTransmit:
                    return (Brush)Application.Current.Resources["BluetoothTxColorBrush"];
                default:
                    return (Brush)Application.Current.Resources["MicrophoneColorBrush"];
            }

        }

        /// <summary>
        /// Group palette: covers GatingGroup and the basic channel types but no Huddle, Bluetooth
        /// or aux types. Those fall to MicrophoneGroupColorBrush, so a HuddleOutput in an
        /// OutputGroup is drawn with the microphone group brush.
        /// </summary>
        private Brush GetGroupColor()
        {
            switch (_routableType)
            {
                case RoutableType.GatingGroup:
                    return (Brush)Application.Current.Resources["GatingGroupColorBrush"];

                case RoutableType.BasicMicrophone:
                    return (Brush)Application.Current.Resources["BasicMicrophoneGroupColorBrush"];
                case RoutableType.Microphone:
                    return (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"];

                case RoutableType.DanteInput:
                    return (Brush)Application.Current.Resources["DanteInputGroupColorBrush"];
                case RoutableType.StandardMicrophone:
                    return (Brush)Application.Current.Resources["StandardMicrophoneGroupColorBrush"];
                case RoutableType.BeamFormingMicrophone:
                    return (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"];
                case RoutableType.DialogMicrophone:
                    return (Brush)Application.Current.Resources["DialogMicrophoneGroupColorBrush"];
                case RoutableType.DanteOutput:
                    return (Brush)Application.Current.Resources["DanteOutputGroupColorBrush"];
                case RoutableType.LineOutput:
                    return (Brush)Application.Current.Resources["OutputGroupColorBrush"];
                case RoutableType.OutputGR:
                    return (Brush)Application.Current.Resources["OutputGRGroupColorBrush"];
                case RoutableType.SpeakerOutput:
                    return (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"];
                case RoutableType.Fader:
                    return (Brush)Application.Current.Resources["FaderGroupColorBrush"];
                case RoutableType.LineInput:
                    return (Brush)Application.Current.Resources["LineInputGroupColorBrush"];
                case RoutableType.ProcBlock:
                    return (Brush)Application.Current.Resources["ProcBlockGroupColorBrush"];
                case RoutableType.TelcoRx:
                    return (Brush)Application.Current.Resources["TelcoRxGroupColorBrush"];
                case RoutableType.TelcoTx:
                    return (Brush)Application.Current.Resources["TelcoTxGroupColorBrush"];
                case RoutableType.UsbReceive:
                case RoutableType.UsbReceiveExp:
                    return (Brush)Application.Current.Resources["USBRxGroupColorBrush"];
                case RoutableType.UsbTransmit:
                case RoutableType.UsbTransmitExp:
                    return (Brush)Application.Current.Resources["USBTxGroupColorBrush"];
                case RoutableType.VoipRx:
                    return (Brush)Application.Current.Resources["VoIPRxGroupColorBrush"];
                case RoutableType.VoipTx:
                    return (Brush)Application.Current.Resources["VoIPTxGroupColorBrush"];
                case RoutableType.SkypeReceive:
                    return (Brush)Application.Current.Resources["SkypeRxGroupColorBrush"];
                case RoutableType.SkypeTransmit:
                    return (Brush)Application.Current.Resources["SkypeTxGroupColorBrush"];
                default:
                    return (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"];
            }

        }




        #endregion

        /// <summary>
        /// Recomputes the normal-state icon from the current routable type and notifies. Use it to
        /// undo a moving icon or to apply a RoutableType assigned after construction.
        /// </summary>
        internal void ResetIcon()
        {
            IconSource = GetNormalStateChannelIcon(_routableType);
        }
    }
}
