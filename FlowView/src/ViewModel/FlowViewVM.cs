using System;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Common.Interfaces;
using FlowView.Manager;
using FlowView.Manager.FVConfig;
using FlowView.View;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using IMainViewVM = Common.Interfaces.IMainViewVM;

namespace FlowView.ViewModel
{
    /// <summary>
    /// This class provides all the data(through at Room, Subroom, Config properties)
    /// and core methods to visualize the FlowView and ResourceMeters windows.
    /// This VM also contains references to other VMs (_toolbarVM, _resourceMetersVM, ResourceBarVM)
    /// and to the top-level controls of the toolbar, canvas and resource sections.
    /// </summary>
    public class FlowViewVM : SimpleViewModelBase, IMainViewVM, INavigate
    {
        #region INSTANCE VARIABLES
        /// <summary>
        /// Child view models and controls are kept in fields so that Dispose can unhook the events
        /// wired between them.
        /// </summary>
        ToolbarVM _toolbarVM;
        View.ToolbarUC _toolbarUC;
        ResourceMetersVM _resourceMetersVM;
        View.ResourceMetersUC _resourceMetersUC;
        FlowViewCanvasUC _canvasUC;
        #endregion INSTANCE VARIABLES

        #region CONSTRUCTORS

        /// <summary>
        /// FlowViewVM constructor 
        /// </summary>
        /// <param name="kernelMgr">Kernel Manager Object. Allows to access to the 
        /// active kernel wrapper without passing kernel wrapper as a param.
        /// </param>
        /// <param name="commMgr">Communication Manager.
        /// </param>
        /// <param name="physRoomID">Can be Room ID or Runtime ID, depending of the EditMode.</param>
        /// <param name="subroomID"> Can be Subroom ID or Gateway ID, depending of the EditMode.</param>
        /// <param name="audioConfigID">Audio Configuration Object ID (not only Audio, all configurations are audio right now).</param>
        /// <param name="editMode">Indicates if flow object version is for Runtimes, Gateways or Subrooms.</param>
        /// <param name="activeProduct">Indicates the product edition to store (Ex. SM for Soho mini).</param>
        public FlowViewVM(IKernelManager kernelMgr, ICommunicationManager commMgr, uint physRoomID, uint subroomID, uint audioConfigID, uint editMode, EActiveProduct activeProduct)
        : this(kernelMgr, null, commMgr, physRoomID, subroomID, audioConfigID, editMode, activeProduct)
        {
        }

        /// <inheritdoc cref="FlowViewVM(IKernelManager, ICommunicationManager, uint, uint, uint, uint, EActiveProduct)"/>
        /// <param name="kernelWrapper">Kernel Wrapper Object(allows to attempt network interactions).</param>
        public FlowViewVM(IKernelManager kernelMgr, IKernelWrapper kernelWrapper, ICommunicationManager commMgr, uint physRoomID, uint subroomID, uint audioConfigID, uint editMode, EActiveProduct activeProduct)
        {
            KernelManager = kernelMgr;
            CommunicationManager = commMgr;
            EditMode = (EEditMode)editMode;
            
            // An explicit wrapper wins. Otherwise the edit mode selects one: design (Normal) and
            // macro recording use the active wrapper, and Runtime uses the running-values wrapper. Any
            // other mode throws.
            KernelWrapper = kernelWrapper ?? (EditMode == EEditMode.Normal ? kernelMgr.ActiveKernelWrapper :
                EditMode == EEditMode.MacroRecord ? kernelMgr.ActiveKernelWrapper : EditMode == EEditMode.Runtime ? kernelMgr.RunningValuesWrapper : throw new ArgumentOutOfRangeException());
            
            Kernel = KernelWrapper.TheKernel;
            Room = Kernel.GetPhysicalRoom(physRoomID);
            // When we launch the Audio application, always 1 available rooom, but this room not has GetSubroom
            // If user has been selected other room then, he's subroom GetSubroom have been a correct payload ID
            // and GUI can be opened correctly.
            if (this.EditMode == EEditMode.Runtime && Room.GetAllSubrooms().Count == 1) 
            {
                // In runtime mode, a room with exactly one subroom always uses that subroom and
                // ignores the passed subroomID.
                Subroom = Room.GetAllSubrooms()[0];
            }
            else
            {
                Subroom = Room.GetSubroom(subroomID);
            }
            if(Subroom == null)
            {
                // An unknown subroomID falls back to the first subroom. This indexer throws if the
                // room has no subrooms.
                Subroom = Room.GetAllSubrooms()[0];
            }
            Config = Subroom.GetAudioConfiguration(audioConfigID);
            ActiveProduct = activeProduct;
            ConstructorInitialization();
        }

        /// <summary>
        /// Object properties initialization in common operations for all new objects.
        /// Creates the resource bar and resource meters (when available), the toolbar and the canvas,
        /// and connects the toolbar and resource meters to the canvas events.
        /// </summary>
        void ConstructorInitialization()
        {
            // This sets the process-wide edit mode before any child view model is created, so each
            // one sees this view's mode.
            FlowConfigManager.Instance.ActiveEditMode = EditMode;
            if (ActiveProduct != EActiveProduct.NonModular && ActiveProduct != EActiveProduct.Dialog360 && EditMode == EEditMode.Normal)
            {
                // The resource bar and meters exist only in design (Normal) mode and not for NonModular
                // or Dialog360. In every other case ResourceBarVM and _resourceMetersVM stay null.
                ResourceBarVM = new ResourceBarVM(KernelWrapper, Kernel, Room, Subroom, Config, EditMode, ActiveProduct);
                ResourcesSection = new ResourceBarUC{ DataContext = ResourceBarVM };
                _resourceMetersVM = new ResourceMetersVM(KernelManager, Room, Subroom, Config);
                _resourceMetersUC = new ResourceMetersUC { DataContext = _resourceMetersVM };
                ResourceMetersSection = _resourceMetersUC;
            }
            _toolbarVM = new ToolbarVM(KernelManager, CommunicationManager, Room, Subroom, Config, EditMode, ActiveProduct);
            _toolbarUC = new ToolbarUC {DataContext = _toolbarVM };
            ToolbarSection = _toolbarUC;
            FlowViewCanvasVM canvasVM = new FlowViewCanvasVM(KernelManager, KernelWrapper, CommunicationManager, Kernel, Room, Subroom, Config, EditMode, ActiveProduct);
            _canvasUC = new FlowViewCanvasUC { DataContext = canvasVM };
            // Manager is null when the configuration was not found. In that case no selection
            // forwarding is wired.
            if (_canvasUC.ViewModel.Manager != null)
            {
                _canvasUC.ViewModel.Manager.ItemSelectionChanged += _toolbarVM.CanvasSelectionChanged;
            }
            if (_resourceMetersVM != null && _canvasUC.ViewModel.Manager != null)
            {
                // The meters are wired only when the canvas has a manager.
                _canvasUC.ViewModel.Manager.LongDistancePLinkChanged += _resourceMetersVM.LongDistancePLinkChangedHandler;
            }
            CanvasSection = _canvasUC;
            // The toolbar gets direct access to the canvas view model.
            _toolbarVM.FlowViewCanvas = canvasVM;
            _toolbarUC.FitCanvasContentsToPageExecuted += _canvasUC.FitContentsToPage;
            _toolbarUC.FitCanvasContentsToSelectionExecuted += _canvasUC.FitContentsToSelection;
            // This is plain assignment rather than +=, so the toolbar holds only this one handler.
            _toolbarUC.ShowGridStateChanged = _canvasUC.ShowGridStateChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before the canvas control is disposed, so the toolbar and
            // meters no longer reference it.
            var canvasUC = _canvasUC;
            if (_resourceMetersVM != null && canvasUC != null && canvasUC.ViewModel.Manager != null)
                canvasUC.ViewModel.Manager.LongDistancePLinkChanged -= _resourceMetersVM.LongDistancePLinkChangedHandler;
            var toolbarUC = _toolbarUC;
            if (toolbarUC != null && canvasUC != null)
            {
                toolbarUC.FitCanvasContentsToSelectionExecuted -= canvasUC.FitContentsToSelection;
                toolbarUC.FitCanvasContentsToPageExecuted -= canvasUC.FitContentsToPage;
                if (canvasUC.ViewModel.Manager != null)
                    canvasUC.ViewModel.Manager.ItemSelectionChanged -= _toolbarVM.CanvasSelectionChanged;
                // The canvas control is disposed only when a toolbar control also exists.
                canvasUC?.Dispose();
            }
            ResourceBarVM?.Dispose();
            _resourceMetersVM?.Dispose();
            base.Dispose(disposing);
        }
        #endregion CONSTRUCTORS

        #region PROPERTIES

        #region public properties matrix
        public ICommunicationManager CommunicationManager { get; private set; }
        public IKernelManager KernelManager { get; private set; }
        public IKernelWrapper KernelWrapper { get; private set; }
        public Kernel Kernel { get; private set; }
        public PhysicalRoom Room { get; private set; }
        public Subroom Subroom { get; private set; }
        public AudioConfiguration Config { get; private set; }
        public EEditMode EditMode { get; private set; }
        #endregion public properties matrix

        #region public properties canvasUI
        public FrameworkElement ResourcesSection { get; private set; }
        public ResourceBarVM ResourceBarVM { get; private set; }
        public FrameworkElement ToolbarSection { get; private set; }
        public FrameworkElement CanvasSection { get; private set; }
        public FrameworkElement PropertiesSection { get; private set; }
        public FrameworkElement ResourceMetersSection { get; private set; }
        #endregion public properties canvasUI

        #region other public properties
        public EActiveProduct ActiveProduct
        {
            get;
        }
        #endregion other public properties
                
        #endregion PROPERTIES

        #region COMMANDS

        public ICommand ToggleLineToolCommand
        {
            get
            {
                // A new command that does nothing is returned on every read.
                return new Common.DelegateCommand<object>(param =>
                    {
                        return;
                    });
            }
        }
        #endregion COMMANDS

        #region CLASS EVENT-HANDLING METHODS
        #endregion CLASS EVENT-HANDLING METHODS

        #region PUBLIC METHODS

        public void EnterView()
        {

        }

        public void ExitView()
        {

        }

        public void NavigateTo(ViewType viewType, params object[] payload)
        {
            if (viewType == ViewType.Flow)
            {
                // Only the first payload item is inspected. An empty payload throws. A Resource
                // audit target expands the resource bar, which is null outside the design-mode
                // case.
                if (payload[0] is INavFileAuditPayload navFileAuditPayload && navFileAuditPayload.ViewType == EFileAuditNavigationView.FlowView_ResourceTab)
                {
                    if (ResourceBarVM != null)
                        ResourceBarVM.IsExpanded = true;
                }
            }
            else if (viewType == ViewType.CameraAssignmentDialog)
            {
                // A Camera audit target opens the camera dialog for the named object when the
                // canvas has a manager.
                if (payload[0] is INavFileAuditPayload navFileAuditPayload && navFileAuditPayload.ViewType == EFileAuditNavigationView.CameraAssignmentDialog)
                {
                    if (_canvasUC.DataContext is FlowViewCanvasVM vm)
                        vm.Manager?.ShowDialogCamera(navFileAuditPayload.ObjectName);
                }
            }
        }
        #endregion PUBLIC METHODS
    }
}
