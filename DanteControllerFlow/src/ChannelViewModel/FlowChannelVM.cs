/*
 * Serves as the shared base for a channel's view model in the flow canvas. It wraps a parent
 * FlowLazyChannelVM, which holds the lasting state: name, selection, highlight, annotation,
 * reference-output flags, tooltips and bounds. On top of that it adds the icon path, the color
 * brush and the mouse and drag handlers that the view binds to. Each handler turns the event into
 * shared singleton state (MouseHandling connector types, FlowDragConditionHandling source and
 * destination marks) and forwards it to _flowManager.Parent, passing the parent VM rather than
 * this instance. The icon switches between a normal per-type image and a moving image as the
 * cursor enters, leaves or is released on it. Subclasses supply CreateVisual, and Dispose releases
 * the view, manager and parent references.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using DanteController.Common.Controls.DanteTree;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ViewModel;
using static Common.Utahsystem;
using RoomRWrappers.Interfaces;
namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Abstract base class of all flow channel view models
    /// </summary>
    public abstract class FlowChannelVM : SimpleViewModelBase, IFlowSelectable, IFlowHighlightable, IFlowVisual, IFlowAnnotation
    {
        protected uint _id;
        /// <summary>
        /// Chooses both the icon path and the color brush; the RoutableType setter changes it
        /// without recomputing IconSource or raising a notification.
        /// </summary>
        protected RoutableType _routableType;
        /// <summary>
        /// Its Parent receives each forwarded mouse and drag event; it is set to null in Dispose,
        /// so a handler that runs after disposal throws NullReferenceException.
        /// </summary>
        protected FlowManager _flowManager;
        /// <summary>
        /// Parent vm of channel
        /// </summary>
        public FlowLazyChannelVM _lazyParentVM;
        /// <summary>
        /// Reference to the view for this view model
        /// </summary>
        protected Control _view;
        /// <summary>
        /// Fixed at construction; only EEditMode.Runtime makes AreMetersAvailable return true.
        /// </summary>
        protected EEditMode _editMode;
        /// <summary>
        /// Holds the icon path the view shows; it starts as the normal icon for the routable type
        /// and is swapped for the moving icon by the hover and release handlers.
        /// </summary>
        private string _iconSource = "";

        /// <summary>
        /// Assigned from the parent VM in the constructor; after that only the TreeModel setter
        /// changes it.
        /// </summary>
        private DanteTreeModel _treeModel;
        /// <summary>
        /// Implemented by each subclass to build the WPF element that displays this channel.
        /// </summary>
        public abstract UIElement CreateVisual();

        /// <summary>
        /// Create new instance of FlowChannelVM for the given parent channel
        /// </summary>
        public FlowChannelVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM, EEditMode editMode = EEditMode.Normal)
        {
            _id = id;
            _editMode = editMode;
            _routableType = routableType;
            _flowManager = layoutManager;
            _lazyParentVM = lazyParentVM;
            // The icon is derived once here from the routable type; afterwards only ResetIcon, the
            // mouse handlers or the IconSource setter change it.
            _iconSource = GetNormalStateChannelIcon(_routableType);
            // Reads through lazyParentVM, so a null parent throws here; going through the property
            // also raises TreeModel during construction.
            this.TreeModel = lazyParentVM.TreeModel;

        }

        /// <summary>
        /// Called when the instance is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Base cleanup runs first, before the references below are released.
            base.Dispose(disposing);
            if (disposing)
            {
                // References are released only while a WPF Application exists; when
                // Application.Current is null, the view, manager and parent references are left as
                // they are.
                if (Application.Current != null)
                {
                    if (_view != null)
                    {
                        // Clearing the DataContext detaches the view's bindings from this VM
                        // before the reference to the view is dropped.
                        _view.DataContext = null;
                        _view = null;
                    }
                    // After this, every property that delegates to _lazyParentVM and every handler
                    // that uses _flowManager throws if it is called.
                    _flowManager = null;
                    _lazyParentVM = null;
                }
            }
        }

        #region Public properties

        /// <summary>
        /// ChannelColor reads _routableType on each get, but IconSource keeps the old path until
        /// ResetIcon or a mouse handler recomputes it.
        /// </summary>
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

        /// <summary>
        /// The name is stored on the parent VM; the setter writes it there first and then raises
        /// Name on this VM so bindings to this object update.
        /// </summary>
        public string Name
        {
            get
            {
                return _lazyParentVM.Name;
            }

            set
            {
                _lazyParentVM.Name = value;
                RaisePropertyChanged("Name");

            }
        }

        /// <summary>
        /// Returns ENone whatever the channel's state.
        /// </summary>
        public RoomRWrappers.Enumerations.EAudioPresenceValue PresenceValue
        {
            get
            {
                return RoomRWrappers.Enumerations.EAudioPresenceValue.ENone;
            }
        }

        /// <summary>
        /// Example: a VM built with the default EEditMode.Normal reports false, and one built with
        /// Runtime reports true.
        /// </summary>
        public bool AreMetersAvailable
        {
            get { return (_editMode == EEditMode.Runtime); }
        }

        /// <summary>
        /// The getter reads selection from the parent; the setter stores nothing here and only
        /// raises IsSelected, which makes bindings re-read the parent's value.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _lazyParentVM.IsSelected;
            }

            set
            {
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Same pattern as IsSelected: the state comes from the parent, and an assignment only
        /// triggers a re-read.
        /// </summary>
        public bool IsHighlighted
        {
            get
            {
                return _lazyParentVM.IsHighlighted;
            }

            set
            {
                RaisePropertyChanged("IsHighlighted");
            }
        }

        /// <summary>
        /// Same pattern again: the parent holds the annotation flag, and an assignment only raises
        /// HasAnnotation.
        /// </summary>
        public bool HasAnnotation
        {
            get
            {
                return _lazyParentVM.HasAnnotation;
            }

            set
            {
                RaisePropertyChanged("HasAnnotation");
            }
        }

        /// <summary>
        /// Read-only view of the parent's flow type; GetItemColor uses it to choose between the
        /// group palette and the channel palette.
        /// </summary>
        public FlowTypes FlowType
        {
            get
            {
                return _lazyParentVM.FlowType;
            }
        }

        /// <summary>
        /// The view's icon binds here; each assignment from a mouse handler raises IconSource so
        /// the image swaps at once.
        /// </summary>
        public string IconSource
        {
            get
            {
                return _iconSource;
            }
            set
            {
                _iconSource = value;
                RaisePropertyChanged("IconSource");
            }
        }

        /// <summary>
        /// The default reference-output flag and the four custom ones below are stored on the
        /// parent; each setter writes through and then raises its own property name on this VM.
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
        /// Read-only and passed straight from the parent; this class raises no change notification
        /// for it.
        /// </summary>
        public string ObjectTooltip
        {
            get { return _lazyParentVM.ObjectTooltip;}
        }

        /// <summary>
        /// Tooltip setters follow the same write-through-then-notify pattern as the
        /// reference-output flags.
        /// </summary>
        public string CusRefOut1_Tooltip 
        { 
            get { return _lazyParentVM.CusRefOut1_Tooltip;}
            set
            {
                _lazyParentVM.CusRefOut1_Tooltip = value;
                RaisePropertyChanged("CusRefOut1_Tooltip");
            }
        }
        public string CusRefOut2_Tooltip 
        { 
            get { return _lazyParentVM.CusRefOut2_Tooltip;}
            set
            {
                _lazyParentVM.CusRefOut2_Tooltip = value;
                RaisePropertyChanged("CusRefOut2_Tooltip");
            }
        }
        public string CusRefOut3_Tooltip 
        { 
            get { return _lazyParentVM.CusRefOut3_Tooltip;}
            set
            {
                _lazyParentVM.CusRefOut3_Tooltip = value;
                RaisePropertyChanged("CusRefOut3_Tooltip");
            }
        }
        public string CusRefOut4_Tooltip 
        { 
            get { return _lazyParentVM.CusRefOut4_Tooltip;}
            set
            {
                _lazyParentVM.CusRefOut4_Tooltip = value;
                RaisePropertyChanged("CusRefOut4_Tooltip");
            }
        }
        public string DefaultRefOut_Tooltip
        {
            get { return _lazyParentVM.DefaultRefOut_Tooltip; }
            set
            {
                _lazyParentVM.DefaultRefOut_Tooltip = value;
                RaisePropertyChanged("DefaultRefOut_Tooltip");
            }
        }
        public string OutputRefObj_Tooltip
        {
            get { return _lazyParentVM.OutputRefObj_Tooltip; }
            set
            {
                _lazyParentVM.OutputRefObj_Tooltip = value;
                RaisePropertyChanged("OutputRefObj_Tooltip");
            }
        }


        /// <summary>
        /// Recomputed on every read from the parent's flow type and _routableType; no notification
        /// is raised for it here, so a binding refreshes only when it re-reads the value.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                return GetItemColor();
            }
        }

        /// <summary>
        /// Raises TreeModel on every assignment, including the one made in the constructor.
        /// </summary>
        public DanteTreeModel TreeModel
        {
            get
            {
                return _treeModel;
            }
            set
            {
                _treeModel = value;
                RaisePropertyChanged("TreeModel");
            }
        }
        #endregion
        #region Public function

        /// <summary>
        /// Return boundary of the parent channel
        /// </summary>
        public Rect GetBoundary()
        {
            // The bounds are owned by the parent VM; this returns its current Rect, so a caller
            // sees the parent's position at the moment of the call.
            return _lazyParentVM.Bounds;
        }

        /// <summary>
        /// The connector type is set on the parent before the press is forwarded, so the parent's
        /// handler already knows which vertical connector was pressed; the channel is then marked
        /// as a RefInput drag source.
        /// </summary>
        public void InVerticalConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.InputVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefInput);
        }

        /// <summary>
        /// The release mirrors the press: the same connector type is set, the parent's release
        /// handler runs, and this channel is recorded as the RefInput drag destination.
        /// </summary>
        public void InVerticalConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.InputVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefInput);
        }

        /// <summary>
        /// The default and the four custom output connectors share one sequence and differ only in
        /// the ConnectorType they set; each press marks this channel as a RefOutput drag source.
        /// </summary>
        public void OutVerticalDefaultConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputDefaultVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// A release on an output connector records this channel as the RefOutput destination only
        /// after the parent has handled the release.
        /// </summary>
        public void OutVerticalDefaultConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputDefaultVerticalConnector;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// Custom connector 1 follows the same steps as the default output press, with
        /// OutputCustomVerticalConnector1 as the connector type.
        /// </summary>
        public void OutVerticalCustomConnector1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector1;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// The drag type stays RefOutput for custom connectors too, so the drag-condition handler
        /// cannot tell the custom connectors from the default one; only CurrentConnectorType on the
        /// parent can.
        /// </summary>
        public void OutVerticalCustomConnector1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector1;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// Custom connector 2: same press sequence, with its own connector type.
        /// </summary>
        public void OutVerticalCustomConnector2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector2;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector2;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// Custom connector 3: same press sequence, with its own connector type.
        /// </summary>
        public void OutVerticalCustomConnector3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector3;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector3;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// Custom connector 4: same press sequence, with its own connector type.
        /// </summary>
        public void OutVerticalCustomConnector4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector4;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        public void OutVerticalCustomConnector4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.CurrentConnectorType = ConnectorType.OutputCustomVerticalConnector4;
            _flowManager.Parent.VerticalConnector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
        }

        /// <summary>
        /// A press on the channel body sets DraggedConnector to None because the drag starts from
        /// the body, not from a connector; the channel is marked as an Object drag source before
        /// the parent handles the press.
        /// </summary>
        public void Channel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.DraggedConnector = ConnectorType.None;
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.Object);
            _flowManager.Parent.Channel_MouseLeftButtonDown(_lazyParentVM, e);
        }

        /// <summary>
        /// The target connector is cleared before forwarding; after the parent handles the release,
        /// the icon goes back to its normal image and this channel becomes the Object drag
        /// destination.
        /// </summary>
        public void Channel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.TargetConnector = ConnectorType.None;
            _flowManager.Parent.Channel_MouseLeftButtonUp(_lazyParentVM, e);
            IconSource = GetNormalStateChannelIcon(_routableType);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.Object);
        }

        /// <summary>
        /// The context-menu owner is stored on the manager before the parent handles the
        /// right-click, so it is already set when the parent's handler runs.
        /// </summary>
        public void Channel_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.CurrentContextMenuOwnerObject = _lazyParentVM;
            _flowManager.Parent.Channel_MouseRightButtonUp(_lazyParentVM, e);
        }

        /// <summary>
        /// Every move is forwarded unchanged; no drag or icon state is touched here.
        /// </summary>
        public void Channel_MouseMove(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseMove(_lazyParentVM, e);
        }

        public void Channel_MouseEnter(object sender, MouseEventArgs e)
        {
            // Three cases. With the button up and no route being created, the channel is marked as
            // a possible Object source. With the button down while creating a route, it is marked
            // as the destination. Any other mix, such as a held button in ChannelSelecting mode,
            // marks nothing.
            if (e.LeftButton != MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.Object);
            }
            else if (e.LeftButton == MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.Object);
            }

            // The parent is told about the enter unless the button is held outside route creation;
            // example: button up in any mode, or button down in CreatingRoute, both forward.
            if (e.LeftButton != MouseButtonState.Pressed || MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Channel_MouseEnter(_lazyParentVM, e);
            }
        }

        public void Channel_MouseLeave(object sender, MouseEventArgs e)
        {
            // The parent is notified first; the selection and cursor are reset only when the
            // cursor position is None, the mode is ChannelSelecting and no canvas drag is running.
            _flowManager.Parent.Channel_MouseLeave(_lazyParentVM, e);
            if (MouseCursorHandling.Instance.CurrentMousePosition == MousePosition.None
                && MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.ChannelSelecting
                && !CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.IsDragInProgress
                )
            {
                // Clearing this drops the channel that the drag-drop manager held for selection,
                // before the cursor is reset.
                CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel = null;
                MouseCursorHandling.Instance.ResetMouseCuror();
            }
        }

        /// <summary>
        /// A press on the left connector marks this channel as an OutputConnector drag source and
        /// calls LeftConnected_MouseLeftButtonDown on the parent, while the right connector goes
        /// through Connector_MouseLeftButtonDown.
        /// </summary>
        internal void LeftConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.DraggedConnector = ConnectorType.LeftConnector;
            _flowManager.Parent.LeftConnected_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
        }

        /// <summary>
        /// A press on the right connector records RightConnector as the dragged connector and marks
        /// this channel as an InputConnector source.
        /// </summary>
        public void RightConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.DraggedConnector = ConnectorType.RightConnector;
            _flowManager.Parent.Connector_MouseLeftButtonDown(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.InputConnector);
        }

        /// <summary>
        /// A release on the right connector sets the target connector and records an InputConnector
        /// destination; the left release below uses OutputConnector, matching the press handlers.
        /// </summary>
        internal void RightConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.TargetConnector = ConnectorType.RightConnector;
            _flowManager.Parent.Connector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.InputConnector);
        }

        /// <summary>
        /// Both connector releases go to the same parent Connector_MouseLeftButtonUp; only
        /// TargetConnector tells them apart.
        /// </summary>
        internal void LeftConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MouseHandling.Instance.TargetConnector = ConnectorType.LeftConnector;
            _flowManager.Parent.Connector_MouseLeftButtonUp(_lazyParentVM, e);
            FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
        }

        /// <summary>
        /// Same three-way rule as Channel_MouseEnter, with InputConnector as the drag type.
        /// </summary>
        public void InConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.InputConnector);
            }
            else if (e.LeftButton == MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.InputConnector);
            }

            if (e.LeftButton != MouseButtonState.Pressed || MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);
            }
        }

        /// <summary>
        /// A single leave handler serves every connector kind and forwards without changing drag
        /// state.
        /// </summary>
        public void Connector_MouseLeave(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Connector_MouseLeave(_lazyParentVM, e);
        }

        /// <summary>
        /// Same three-way rule, with OutputConnector as the drag type.
        /// </summary>
        public void OutConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
            }
            else if (e.LeftButton == MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.OutputConnector);
            }

            if (e.LeftButton != MouseButtonState.Pressed || MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);
            }
        }

        /// <summary>
        /// Same rule with RefInput; all four connector enter handlers end in the parent's
        /// Connector_MouseEnter.
        /// </summary>
        public void InVerticalConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefInput);
            }
            else if (e.LeftButton == MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefInput);
            }

            if (e.LeftButton != MouseButtonState.Pressed || MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);
            }
        }

        /// <summary>
        /// Same rule with RefOutput, covering the default and custom output connectors alike.
        /// </summary>
        public void OutVerticalConnector_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode != MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetSourceDrag(_lazyParentVM, FlowViewDragType.RefOutput);
            }
            else if (e.LeftButton == MouseButtonState.Pressed && MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                FlowDragConditionHandling.Instance.SetDesDrag(_lazyParentVM, FlowViewDragType.RefOutput);
            }

            if (e.LeftButton != MouseButtonState.Pressed || MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                _flowManager.Parent.Connector_MouseEnter(_lazyParentVM, e);
            }
        }

        /// <summary>
        /// The moving icon appears on hover only when no button is held and pin-all is off in the
        /// session.
        /// </summary>
        public void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                if (!FlowConfigSession.Instance.IsPinAll)
                    IconSource = GetMovingStateChannelIcon();
            }
        }

        /// <summary>
        /// The normal icon is restored only when the button is up; while it is held, the icon stays
        /// as it was.
        /// </summary>
        public void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                IconSource = GetNormalStateChannelIcon(_routableType);
            }
        }

        /// <summary>
        /// The press is only forwarded; the icon is not changed here.
        /// </summary>
        public void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.ChannelIcon_MouseLeftButtonDown(_lazyParentVM, e);
        }

        /// <summary>
        /// After the parent handles the release, the icon turns to the moving image unless pin-all
        /// is on, since the cursor is still over the icon when the button is released there.
        /// </summary>
        public void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.ChannelIcon_MouseLeftButtonUp(_lazyParentVM, e);
            if (!FlowConfigSession.Instance.IsPinAll)
                IconSource = GetMovingStateChannelIcon();
        }

        /// <summary>
        /// During a drag the destination is marked before forwarding, so the parent's DragOver sees
        /// the current target; all three DragOver handlers call the same parent Connector_DragOver
        /// and differ only in drag type.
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
        /// Forwarded only; destination marks set by the DragOver handlers are not cleared here.
        /// </summary>
        public void Channel_DragLeave(object sender, DragEventArgs e)
        {
            _flowManager.Parent.Channel_DragLeave(_lazyParentVM, e);
        }
        #endregion

        #region Private function
        /// <summary>
        /// Return url of icon image for each type of channel
        /// </summary>
        private string GetNormalStateChannelIcon(RoutableType routableType)
        {
            // Maps each routable type to a pack URI in a referenced assembly; the three microphone
            // types share one image, and the output and GR types share another.
            switch (routableType)
            {
                //Microphone
                case RoutableType.RtMicChannel:
                case RoutableType.RtBasicMicChannel:
                case RoutableType.RtStandardMicChannel:
                    return "pack://application:,,,/DanteController.Common;component/Images/icon-r@2x.png";
                case RoutableType.RtDanteRxChannel:
                    return "pack://application:,,,/Common;component/Icons/DanteRx.png";
                case RoutableType.RtBeamForming:
                    return "pack://application:,,,/Common;component/Icons/BeamformingMic.png";
                case RoutableType.RtDanteTxChannel:
                    return "pack://application:,,,/Common;component/Icons/DanteTx.png";
                case RoutableType.RtOutputChannel:
                case RoutableType.RtGRChannel:
                    return "pack://application:,,,/DanteController.Common;component/Images/icon-t@2x.png";
                case RoutableType.RtSpeakerChannel:
                    return "pack://application:,,,/Common;component/Icons/Speaker.png";
                case RoutableType.RtFader:
                    return "pack://application:,,,/Common;component/Icons/Fader.png";
                case RoutableType.RtLineInput:
                    return "pack://application:,,,/Common;component/Icons/Input.png";
                case RoutableType.RtProcBlock:
                    return "pack://application:,,,/Common;component/Icons/ProcessingBlock.png";
                case RoutableType.RtTelcoRxChannel:
                    return "pack://application:,,,/Common;component/Icons/TelcoRx.png";
                case RoutableType.RtTelcoTxChannel:
                    return "pack://application:,,,/Common;component/Icons/TelcoTx.png";
                case RoutableType.RtUSBRxChannel:
                    return "pack://application:,,,/Common;component/Icons/USBRx.png";
                case RoutableType.RtUSBTxChannel:
                    return "pack://application:,,,/Common;component/Icons/USBTx.png";
                case RoutableType.RtVoIPRxChannel:
                    return "pack://application:,,,/Common;component/Icons/VoIPRx.png";
                case RoutableType.RtVoIPTxChannel:
                    return "pack://application:,,,/Common;component/Icons/VoIPTx.png";
                case RoutableType.RtGatingGroup:
                    return "pack://application:,,,/Common;component/Icons/GatingGroup.png";
                // Any routable type not listed gets an empty string instead of an image path.
                default:
                    return "";
            }
        }

        /// <summary>
        /// One image serves every routable type in the moving state.
        /// </summary>
        private string GetMovingStateChannelIcon()
        {
            return "pack://application:,,,/Common;component/Icons/MovingChannel.png";
        }
        /// <summary>
        /// Return color base on type for background icon(normal state)
        /// </summary>
        private Brush GetItemColor()
        {
            // Four group flow types use the group palette and every other flow type uses the
            // channel palette; example: RtSpeakerChannel gives SpeakerOutputGroupColorBrush in an
            // OutputGroup and SpeakerOutputColorBrush otherwise.
            if (_lazyParentVM.FlowType == FlowTypes.InputGroup || _lazyParentVM.FlowType == FlowTypes.InOutGroup ||
                _lazyParentVM.FlowType == FlowTypes.OutputGroup || _lazyParentVM.FlowType == FlowTypes.GatingGroup)
            {
                return GetGroupColor();
            }

            return GetChannelColor();
        }

        /// <summary>
        /// Return color base on type for background icon(normal state) of channel(dark color)
        /// </summary>
        private Brush GetChannelColor()
        {
            // Each routable type maps to a named brush in the application's resources, looked up
            // through Application.Current on every call.
            switch (_routableType)
            {
                //Basic_Microphone
                case RoutableType.RtBasicMicChannel:
                    return (Brush)Application.Current.Resources["BasicMicrophoneColorBrush"];
                //Microphone
                case RoutableType.RtMicChannel:
                    return (Brush)Application.Current.Resources["MicrophoneColorBrush"];
                //DanteInputBrush
                case RoutableType.RtDanteRxChannel:
                    return (Brush)Application.Current.Resources["DanteInputColorBrush"];
                //Standard_Microphone
                case RoutableType.RtStandardMicChannel:
                    return (Brush)Application.Current.Resources["StandardMicrophoneColorBrush"];
                //BeamformingMic
                case RoutableType.RtBeamForming:
                    return (Brush)Application.Current.Resources["BeamFormerColorBrush"];
                // DanteOutput
                case RoutableType.RtDanteTxChannel:
                    return (Brush)Application.Current.Resources["DanteOutputColorBrush"];
                //Output
                case RoutableType.RtOutputChannel:
                    return (Brush)Application.Current.Resources["OutputColorBrush"];
                //Output_GR
                case RoutableType.RtGRChannel:
                    return (Brush)Application.Current.Resources["OutputGRColorBrush"];
                //Speaker
                case RoutableType.RtSpeakerChannel:
                    return (Brush)Application.Current.Resources["SpeakerOutputColorBrush"];
                //Fader
                case RoutableType.RtFader:
                    return (Brush)Application.Current.Resources["FaderColorBrush"];
                //InputLine
                case RoutableType.RtLineInput:
                    return (Brush)Application.Current.Resources["LineInputColorBrush"];
                //ProcBlock
                case RoutableType.RtProcBlock:
                    return (Brush)Application.Current.Resources["ProcBlockColorBrush"];
                //TelcoRx
                case RoutableType.RtTelcoRxChannel:
                    return (Brush)Application.Current.Resources["TelcoRxColorBrush"];
                //TelcoTx
                case RoutableType.RtTelcoTxChannel:
                    return (Brush)Application.Current.Resources["TelcoTxColorBrush"];
                //USBRx
                case RoutableType.RtUSBRxChannel:
                    return (Brush)Application.Current.Resources["USBRxColorBrush"];
                //USBTx
                case RoutableType.RtUSBTxChannel:
                    return (Brush)Application.Current.Resources["USBTxColorBrush"];
                //VoIPRx
                case RoutableType.RtVoIPRxChannel:
                    return (Brush)Application.Current.Resources["VoIPRxColorBrush"];
                //VoIPTx
                case RoutableType.RtVoIPTxChannel:
                    return (Brush)Application.Current.Resources["VoIPTxColorBrush"];
                //Microphone
                default:
                    // Types with no brush of their own, including RtGatingGroup, fall back to the
                    // microphone brush in the channel palette.
                    return (Brush)Application.Current.Resources["MicrophoneColorBrush"];
            }
        }

        /// <summary>
        /// Return color base on type for background icon(normal state) of group(light color)
        /// </summary>
        private Brush GetGroupColor()
        {
            // Same mapping as GetChannelColor but with Group keys, plus its own brush for
            // RtGatingGroup.
            switch (_routableType)
            {
                //GatingGroup
                case RoutableType.RtGatingGroup:
                    return (Brush)Application.Current.Resources["GatingGroupColorBrush"];
                //Basic_Microphone
                case RoutableType.RtBasicMicChannel:
                    return (Brush)Application.Current.Resources["BasicMicrophoneGroupColorBrush"];
                //Microphone
                case RoutableType.RtMicChannel:
                    return (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"];
                //DanteInputBrush
                case RoutableType.RtDanteRxChannel:
                    return (Brush)Application.Current.Resources["DanteInputGroupColorBrush"];
                //Standard_Microphone
                case RoutableType.RtStandardMicChannel:
                    return (Brush)Application.Current.Resources["StandardMicrophoneGroupColorBrush"];
                //BeamformingMic
                case RoutableType.RtBeamForming:
                    return (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"];
                //DanteOutput
                case RoutableType.RtDanteTxChannel:
                    return (Brush)Application.Current.Resources["DanteOutputGroupColorBrush"];
                //Output
                case RoutableType.RtOutputChannel:
                    return (Brush)Application.Current.Resources["OutputGroupColorBrush"];
                //Output_GR
                case RoutableType.RtGRChannel:
                    return (Brush)Application.Current.Resources["OutputGRGroupColorBrush"];
                //Speaker
                case RoutableType.RtSpeakerChannel:
                    return (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"];
                //Fader
                case RoutableType.RtFader:
                    return (Brush)Application.Current.Resources["FaderGroupColorBrush"];
                //InputLine
                case RoutableType.RtLineInput:
                    return (Brush)Application.Current.Resources["LineInputGroupColorBrush"];
                //ProcBlock
                case RoutableType.RtProcBlock:
                    return (Brush)Application.Current.Resources["ProcBlockGroupColorBrush"];
                //TelcoRx
                case RoutableType.RtTelcoRxChannel:
                    return (Brush)Application.Current.Resources["TelcoRxGroupColorBrush"];
                //TelcoTx
                case RoutableType.RtTelcoTxChannel:
                    return (Brush)Application.Current.Resources["TelcoTxGroupColorBrush"];
                //USBRx
                case RoutableType.RtUSBRxChannel:
                    return (Brush)Application.Current.Resources["USBRxGroupColorBrush"];
                //USBTx
                case RoutableType.RtUSBTxChannel:
                    return (Brush)Application.Current.Resources["USBTxGroupColorBrush"];
                //VoIPRx
                case RoutableType.RtVoIPRxChannel:
                    return (Brush)Application.Current.Resources["VoIPRxGroupColorBrush"];
                //VoIPTx
                case RoutableType.RtVoIPTxChannel:
                    return (Brush)Application.Current.Resources["VoIPTxGroupColorBrush"];
                default:
                    // Unlisted types fall back to the microphone group brush.
                    return (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"];
            }
        }
        #endregion

        /// <summary>
        /// Puts the icon back to the normal image for the current routable type, for example after
        /// RoutableType changes or a hover leaves the moving image showing.
        /// </summary>
        internal void ResetIcon()
        {
            IconSource = GetNormalStateChannelIcon(_routableType);
        }
    }
}
